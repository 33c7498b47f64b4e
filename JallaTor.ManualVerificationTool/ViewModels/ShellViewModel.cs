/*
 * Runs a four-page wizard in one region. Step indexes the page names, and Back and Next move it by
 * one. Each move updates CurrentPage, navigates the region and re-evaluates both commands. Event
 * subscriptions keep the status text current and set the flags that gate Next: on the certificate
 * page Next waits for published metadata, and on the evidence page it waits for a choice that
 * carries metadata. LoadFirstWizardStep registers the pages with the region and then shows step 0.
 */
using JallaTor.ManualVerificationTool.Models;
using JallaTor.ManualVerificationTool.Views;
using Prism.Commands;
using Prism.Events;
using Prism.Mvvm;
using Prism.Regions;

namespace JallaTor.ManualVerificationTool.ViewModels
{
    /// <summary>
    /// The wizard: shows the status message and moves Back and Next through the pages, in order.
    /// </summary>
    public class ShellViewModel : BindableBase
    {
        private const string WizardRegion = "WizardPage";
        /// <summary>
        /// These are indexes into WizardPages, 1 for SelectCertificatePage and 2 for
        /// SelectEvidencePage, so they must follow that array's order.
        /// </summary>
        private const int SelectCertificateStep = 1;
        private const int SelectEvidenceStep = 2;

        /// <summary>
        /// The last index, 3, is where Next stops.
        /// </summary>
        private static readonly string[] WizardPages = { nameof(WelcomePage), nameof(SelectCertificatePage), nameof(SelectEvidencePage), nameof(ShowBlockchainDataPage) };

        private readonly IRegionManager RegionManager;
        private int StepBackingField;
        private string StatusMessageBackingField = string.Empty;
        private bool CertificateIsLoaded;
        private bool EvidenceIsChosen;

        public ShellViewModel(IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            RegionManager = regionManager;
            // Back is disabled on step 0, so Step never drops below 0.
            BackCommand = new DelegateCommand(() => GoToStep(Step - 1), () => Step > 0);
            NextCommand = new DelegateCommand(() => GoToStep(Step + 1), CanGoNext);

            eventAggregator.GetEvent<SetStatusMessageEvent>().Subscribe(message => StatusMessage = message);
            eventAggregator.GetEvent<SetProofCertificateMetadataEvent>().Subscribe(_ =>
            {
                CertificateIsLoaded = true;
                NextCommand.RaiseCanExecuteChanged();
            });
            eventAggregator.GetEvent<EvidenceChosenEvent>().Subscribe(chosen =>
            {
                // A choice without metadata clears the flag, which disables Next again on the
                // evidence page.
                EvidenceIsChosen = chosen.Metadata is not null;
                NextCommand.RaiseCanExecuteChanged();
            });
        }

        public DelegateCommand BackCommand { get; }

        public DelegateCommand NextCommand { get; }

        public string StatusMessage
        {
            get => StatusMessageBackingField;
            set => SetProperty(ref StatusMessageBackingField, value);
        }

        public int Step
        {
            get => StepBackingField;
            private set => SetProperty(ref StepBackingField, value);
        }

        public string CurrentPage => WizardPages[Step];

        /// <summary>
        /// Builds every page (and so its view model) in the wizard region, then shows the first.
        /// </summary>
        public void LoadFirstWizardStep()
        {
            foreach (var page in new[] { typeof(WelcomePage), typeof(SelectCertificatePage), typeof(SelectEvidencePage), typeof(ShowBlockchainDataPage) })
            {
                RegionManager.RegisterViewWithRegion(WizardRegion, page);
            }

            GoToStep(0);
        }

        private bool CanGoNext()
        {
            // On step 1 with no metadata published yet, this is false. On step 3 it is false
            // whatever the flags are.
            return Step < WizardPages.Length - 1
                && (Step != SelectCertificateStep || CertificateIsLoaded)
                && (Step != SelectEvidenceStep || EvidenceIsChosen);
        }

        private void GoToStep(int step)
        {
            // Step changes before navigating, so CurrentPage and both CanExecute checks read the
            // new index.
            Step = step;
            RaisePropertyChanged(nameof(CurrentPage));
            RegionManager.RequestNavigate(WizardRegion, CurrentPage);
            BackCommand.RaiseCanExecuteChanged();
            NextCommand.RaiseCanExecuteChanged();
        }
    }
}
