// Stand-in for Prism.DryIoc.PrismApplication: on start-up it fills the container (itself, the region manager,
// the event aggregator, then RegisterTypes), creates the shell, initialises it and shows it.
using System.Windows;
using Prism.Events;
using Prism.Ioc;
using Prism.Mvvm;
using Prism.Regions;

namespace Prism.DryIoc
{
    public abstract class PrismApplication : Application
    {
        public IContainerProvider Container { get; } = new ContainerExtension();

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            var registry = (IContainerRegistry)Container;
            registry.RegisterSingleton<IRegionManager, RegionManager>();
            registry.RegisterSingleton<IEventAggregator, EventAggregator>();
            RegisterTypes(registry);
            ViewModelLocator.Container = Container;

            var shell = CreateShell();
            InitializeShell(shell);
            shell.Show();
        }

        protected abstract void RegisterTypes(IContainerRegistry containerRegistry);

        protected abstract Window CreateShell();

        protected virtual void InitializeShell(Window shell)
        {
            MainWindow = shell;
        }
    }
}
