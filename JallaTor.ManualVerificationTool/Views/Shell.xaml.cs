/*
 * Main window, resolved from the container with the region manager and event aggregator injected.
 * Its view model is built on the first activation, not in the constructor. The null check keeps
 * later activations from creating a second view model or restarting the wizard.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using JallaTor.ManualVerificationTool.ViewModels;
using Prism.Events;
using Prism.Ioc;
using Prism.Regions;

namespace JallaTor.ManualVerificationTool.Views
{
    /// <summary>
    /// Interaction logic for Shell.xaml
    /// </summary>
    public partial class Shell : Window
    {
        private readonly IContainerExtension Container;
        private readonly IRegionManager RegionManager;
        private readonly IEventAggregator EventAggregator;
        private ShellViewModel? ViewModel;

        public Shell(IContainerExtension container, IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            Container = container;
            RegionManager = regionManager;
            EventAggregator = eventAggregator;
            InitializeComponent();
        }

        protected override void OnActivated(EventArgs e)
        {
            if (ViewModel is null)
            {
                ViewModel = new ShellViewModel(RegionManager, EventAggregator);
                DataContext = ViewModel;
                // Runs after DataContext is set, so bindings already see the view model when the
                // first wizard step loads.
                ViewModel.LoadFirstWizardStep();
            }
        }
    }
}
