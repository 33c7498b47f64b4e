/*
 * Boots the Prism application on DryIoc. RegisterTypes fills the container, then the Shell window
 * is resolved from it with its constructor dependencies injected. InitializeShell then registers
 * the welcome page with the WizardPage region.
 */
using System.Windows;
using JallaTor.BlockchainAccess;
using JallaTor.ManualVerificationTool.ViewModels;
using JallaTor.ManualVerificationTool.Views;
using Prism.DryIoc;
using Prism.Ioc;

namespace JallaTor.ManualVerificationTool
{
    public partial class App : PrismApplication
    {
        protected override Window CreateShell()
        {
            return Container.Resolve<Shell>();
        }

        protected override void InitializeShell(Window shell)
        {
            base.InitializeShell(shell);
            Container.Resolve<Prism.Regions.IRegionManager>().RegisterViewWithRegion("WizardPage", typeof(WelcomePage));
        }

        protected override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterSingleton<IHashGeneratorFactory, HashGeneratorFactory>();
            containerRegistry.RegisterSingleton<IBlockChainReaderService, BlockChainReaderService>();

            // Every concrete class in this assembly that implements IViewModelDependency is
            // registered as a singleton, so each view model is a single shared instance together
            // with its event subscriptions.
            List<Type> types = (from x in System.Reflection.Assembly.GetExecutingAssembly().GetTypes()
                                where typeof(IViewModelDependency).IsAssignableFrom(x) && !x.IsInterface && !x.IsAbstract
                                select x).ToList();
            types.ForEach(x => containerRegistry.RegisterSingleton(x));
        }
    }
}
