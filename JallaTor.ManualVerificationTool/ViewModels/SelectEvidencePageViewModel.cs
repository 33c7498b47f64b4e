/*
 * Drives the evidence-selection page from the certificate metadata published by the certificate
 * page. On each SetProofCertificateMetadataEvent it replaces the receipt list and selects the
 * first receipt, which fills Evidence with that receipt's items whose MatchStatus is exactly
 * "Matched". Choosing an evidence item publishes EvidenceChosenEvent with the metadata, the
 * selected receipt's identifier and the evidence key, so a receipt must already be selected.
 */
using System.Collections.ObjectModel;
using JallaTor.Domain.DashboardAndTasksRequestsAndResponses;
using JallaTor.ManualVerificationTool.Models;
using Prism.Events;
using Prism.Ioc;
using Prism.Mvvm;

namespace JallaTor.ManualVerificationTool.ViewModels
{
    public class SelectEvidencePageViewModel : BindableBase, IViewModelDependency
    {
        private readonly IEventAggregator EventAggregator;
        private ProofCertificateMetadata? Metadata;

        private ReceiptSummary SelectedReceiptBackingField;
        private EvidenceSummary SelectedEvidenceBackingField;
        private ObservableCollection<ReceiptSummary>? ReceiptsBackingField;
        private ObservableCollection<EvidenceSummary>? EvidenceBackingField;

        public ReceiptSummary SelectedReceipt
        {
            get => SelectedReceiptBackingField;
            set
            {
                SetProperty(ref SelectedReceiptBackingField, value);
                // A receipt with null EvidenceSummaries yields an empty list. The match is an
                // ordinal, case-sensitive comparison against "Matched".
                Evidence = new ObservableCollection<EvidenceSummary>(value.EvidenceSummaries?.Where(e => e.MatchStatus.Equals("Matched")) ?? Enumerable.Empty<EvidenceSummary>());
            }
        }

        public EvidenceSummary SelectedEvidence
        {
            get => SelectedEvidenceBackingField;
            set
            {
                SetProperty(ref SelectedEvidenceBackingField, value);
                // Publishes on every assignment, even when SetProperty finds the value unchanged.
                EventAggregator.GetEvent<EvidenceChosenEvent>().Publish(new ChosenEvidence(Metadata, SelectedReceipt.ReceiptIdentifier, SelectedEvidence.Key));
            }
        }

        public ObservableCollection<ReceiptSummary> Receipts
        {
            get => ReceiptsBackingField;
            set => SetProperty(ref ReceiptsBackingField, value);
        }

        public ObservableCollection<EvidenceSummary> Evidence
        {
            get => EvidenceBackingField;
            set => SetProperty(ref EvidenceBackingField, value);
        }

        public SelectEvidencePageViewModel(IEventAggregator eventAggregator)
        {
            EventAggregator = eventAggregator;

            // Each event replaces the whole collections rather than editing them, so bound lists
            // pick up the new instances through property-change notification.
            eventAggregator.GetEvent<SetProofCertificateMetadataEvent>().Subscribe(metadata =>
            {
                Metadata = metadata;
                if (Metadata.Receipts.Count > 0)
                {
                    Receipts = new ObservableCollection<ReceiptSummary>(metadata.Receipts);
                    // Selecting the first receipt makes the evidence list show its matched items
                    // straight away.
                    SelectedReceipt = metadata.Receipts[0];
                    var matchedEvidence = SelectedReceipt.EvidenceSummaries.Where(e => e.MatchStatus.Equals("Matched")).ToList();
                    Evidence = new ObservableCollection<EvidenceSummary>(matchedEvidence);
                }
                else
                {
                    Receipts = new ObservableCollection<ReceiptSummary>();
                    SelectedReceipt = new ReceiptSummary();
                    Evidence = new ObservableCollection<EvidenceSummary>();
                }
            });

            SelectedEvidence = new EvidenceSummary();
        }
    }
}
