/*
 * Shows one chosen evidence item. For each EvidenceChosenEvent that carries metadata, it finds the
 * item in that metadata, fills the bound key, value and seal, and checks the seal against a fresh
 * hash of the value. It then reads the input data of the item's private-chain and public-chain
 * transactions from the nodes whose URLs the metadata's glossary lists. Failures while reading a
 * node become status messages rather than exceptions. ShownEvidence holds the latest choice, so
 * node answers that arrive after a newer choice are dropped.
 */
using System.Text;
using JallaTor.BlockchainAccess;
using JallaTor.Domain.DashboardAndTasksRequestsAndResponses;
using JallaTor.ManualVerificationTool.Models;
using Prism.Events;
using Prism.Mvvm;

namespace JallaTor.ManualVerificationTool.ViewModels
{
    /// <summary>
    /// Shows the chosen evidence item, whether its seal is the hash of its value, and its transactions on the private and public chains.
    /// </summary>
    public class ShowBlockchainDataPageViewModel : BindableBase, IViewModelDependency
    {
        private readonly IEventAggregator EventAggregator;
        private readonly IBlockChainReaderService BlockChainReaderService;
        private readonly IHashGeneratorFactory HashGeneratorFactory;

        private string? EvidenceKeyBackingField;
        private string? EvidenceValueBackingField;
        private string? SealBackingField;
        private bool? SealMatchesValueBackingField;
        private string? PrivateChainNameBackingField;
        private string? PrivateTransactionHashBackingField;
        private string? PrivateTransactionInputBackingField;
        private string? PublicChainNameBackingField;
        private string? PublicTransactionHashBackingField;
        private string? PublicTransactionInputBackingField;
        private ChosenEvidence? ShownEvidence;

        public ShowBlockchainDataPageViewModel(IEventAggregator eventAggregator, IBlockChainReaderService blockChainReaderService, IHashGeneratorFactory hashGeneratorFactory)
        {
            EventAggregator = eventAggregator;
            BlockChainReaderService = blockChainReaderService;
            HashGeneratorFactory = hashGeneratorFactory;

            // A choice without metadata is ignored, so the previous item stays on screen.
            eventAggregator.GetEvent<EvidenceChosenEvent>().Subscribe(async chosen =>
            {
                if (chosen.Metadata is not null) await ShowEvidenceAsync(chosen.Metadata, chosen);
            });
        }

        public string? EvidenceKey { get => EvidenceKeyBackingField; set => SetProperty(ref EvidenceKeyBackingField, value); }

        public string? EvidenceValue { get => EvidenceValueBackingField; set => SetProperty(ref EvidenceValueBackingField, value); }

        public string? Seal { get => SealBackingField; set => SetProperty(ref SealBackingField, value); }

        public bool? SealMatchesValue { get => SealMatchesValueBackingField; set => SetProperty(ref SealMatchesValueBackingField, value); }

        public string? PrivateChainName { get => PrivateChainNameBackingField; set => SetProperty(ref PrivateChainNameBackingField, value); }

        public string? PrivateTransactionHash { get => PrivateTransactionHashBackingField; set => SetProperty(ref PrivateTransactionHashBackingField, value); }

        public string? PrivateTransactionInput { get => PrivateTransactionInputBackingField; set => SetProperty(ref PrivateTransactionInputBackingField, value); }

        public string? PublicChainName { get => PublicChainNameBackingField; set => SetProperty(ref PublicChainNameBackingField, value); }

        public string? PublicTransactionHash { get => PublicTransactionHashBackingField; set => SetProperty(ref PublicTransactionHashBackingField, value); }

        public string? PublicTransactionInput { get => PublicTransactionInputBackingField; set => SetProperty(ref PublicTransactionInputBackingField, value); }

        private async Task ShowEvidenceAsync(ProofCertificateMetadata metadata, ChosenEvidence chosen)
        {
            var receipt = metadata.Receipts.FirstOrDefault(r => r.ReceiptIdentifier == chosen.ReceiptIdentifier);
            // Receipts and summaries are matched by exact, case-sensitive string equality. A
            // receipt with no summary list counts as having none.
            var evidence = (receipt.EvidenceSummaries ?? new List<EvidenceSummary>()).FirstOrDefault(e => e.Key == chosen.EvidenceKey);
            // A null Key means no summary matched, and the bound fields keep showing the previous
            // item.
            if (evidence.Key is null)
            {
                SetStatusMessage($"Evidence '{chosen.EvidenceKey}' of receipt '{chosen.ReceiptIdentifier}' is not in the proof certificate");
                return;
            }

            EvidenceKey = evidence.Key;
            EvidenceValue = evidence.Value;
            Seal = evidence.Seal;
            using (var hash = HashGeneratorFactory.Create())
            {
                // Hashes the UTF-8 bytes of the value and writes them as uppercase hex. SHA-256
                // gives 32 bytes, so 64 characters. A null value is hashed as the empty string.
                var valueHash = Convert.ToHexString(hash.ComputeHash(Encoding.UTF8.GetBytes(evidence.Value ?? string.Empty)));
                // Case is ignored, so a lowercase hex seal also matches. A null seal gives false.
                SealMatchesValue = string.Equals(valueHash, evidence.Seal, StringComparison.OrdinalIgnoreCase);
            }

            PrivateChainName = evidence.PrivateBlockchainName;
            PrivateTransactionHash = evidence.PrivateBlockchainTransactionHash;
            PublicChainName = evidence.PublicBlockchainName;
            PublicTransactionHash = evidence.PublicBlockchainTransactionHash;
            // These are cleared first so the previous item's inputs never appear beside this
            // item's hashes while the nodes are read.
            PrivateTransactionInput = null;
            PublicTransactionInput = null;
            // This is set before the first await. A newer choice made during the reads replaces
            // it, and the checks below then drop the stale answers.
            ShownEvidence = chosen;

            // The reads run one after the other. A failure on the private chain still lets the
            // public read run, because the helper returns null instead of throwing.
            var privateInput = await ReadTransactionInputAsync(metadata, evidence.PrivateBlockchainName, evidence.PrivateBlockchainTransactionHash);
            if (ShownEvidence == chosen) PrivateTransactionInput = privateInput;
            var publicInput = await ReadTransactionInputAsync(metadata, evidence.PublicBlockchainName, evidence.PublicBlockchainTransactionHash);
            if (ShownEvidence == chosen) PublicTransactionInput = publicInput;
        }

        /// <summary>
        /// Looks the chain up in the glossary by exact name and asks its node for the transaction
        /// input. Any failure, including an unknown chain, becomes a status message and a null
        /// result.
        /// </summary>
        private async Task<string?> ReadTransactionInputAsync(ProofCertificateMetadata metadata, string chainName, string transactionHash)
        {
            try
            {
                var chain = metadata.GlossaryEntries.FirstOrDefault(g => g.Name == chainName);
                // A null TargetUrl is taken to mean that no glossary entry has that name; the
                // exception is caught below.
                if (chain.TargetUrl is null)
                    throw new InvalidOperationException($"the proof certificate names no blockchain '{chainName}'");

                var input = await BlockChainReaderService.GetTransactionInputAsync(chain.TargetUrl, transactionHash);
                // An unknown transaction is reported and gives null, the same result as a failure,
                // so the bound input stays empty.
                if (input is null) SetStatusMessage($"Transaction {transactionHash} was not found on {chainName}");
                return input;
            }
            catch (Exception exception)
            {
                SetStatusMessage($"Reading transaction {transactionHash} from {chainName} failed: {exception.Message}");
                return null;
            }
        }

        /// <summary>
        /// The shell shows this as its status text, and each message replaces the one before.
        /// </summary>
        private void SetStatusMessage(string message)
        {
            EventAggregator.GetEvent<SetStatusMessageEvent>().Publish(message);
        }
    }
}
