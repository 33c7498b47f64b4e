/*
 * Tests the verification tool's view models without a user interface. Each view model is wired to
 * a shared Prism EventAggregator, and the test drives it by publishing the events that other pages
 * would raise. Local Ethereum nodes or a stub reader stand in for blockchain reads, and a
 * recording region manager stands in for navigation. Blockchain reads finish asynchronously, so
 * those tests poll with WaitFor until the view model shows a result.
 */
using System.Security.Cryptography;
using System.Text;
using Backend.Tests.BlockchainAccess;
using JallaTor.BlockchainAccess;
using JallaTor.Domain.DashboardAndTasksRequestsAndResponses;
using JallaTor.ManualVerificationTool.Models;
using JallaTor.ManualVerificationTool.ViewModels;
using Prism.Events;
using Prism.Regions;
using Xunit;

namespace ManualVerificationTool.Tests;

public class ViewModelTests
{
    /// <summary>
    /// The default seal is the lowercase hex SHA-256 of the UTF-8 value, so it matches the value;
    /// an explicit seal such as "00" gives evidence whose seal does not match.
    /// </summary>
    private static EvidenceSummary Evidence(string key, string value, string matchStatus = "Matched", string? seal = null) => new EvidenceSummary
    {
        Key = key,
        Value = value,
        Seal = seal ?? Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(value))).ToLowerInvariant(),
        MatchStatus = matchStatus,
        PrivateBlockchainName = "Private chain",
        PrivateBlockchainTransactionHash = "0x01",
        PublicBlockchainName = "Public chain",
        PublicBlockchainTransactionHash = "0x02"
    };

    /// <summary>
    /// The glossary names equal the chain names in Evidence, and the view model looks up each
    /// chain's URL by that name. Per receipt, only the entries not marked "Unmatched" show up as
    /// choosable evidence, so R-1 lists Weight and Forged, and R-2 lists only Volume.
    /// </summary>
    private static ProofCertificateMetadata Metadata(string privateUrl = "http://127.0.0.1:9/", string publicUrl = "http://127.0.0.1:9/") => new ProofCertificateMetadata
    {
        CertificateIdentifier = "PC-1",
        GlossaryEntries = new List<BlockchainGlossaryEntry>
        {
            new BlockchainGlossaryEntry { Name = "Private chain", TargetUrl = privateUrl },
            new BlockchainGlossaryEntry { Name = "Public chain", TargetUrl = publicUrl }
        },
        Receipts = new List<ReceiptSummary>
        {
            new ReceiptSummary { ReceiptIdentifier = "R-1", EvidenceSummaries = new List<EvidenceSummary> { Evidence("Weight", "12kg"), Evidence("Colour", "red", "Unmatched"), Evidence("Forged", "1kg", seal: "00") } },
            new ReceiptSummary { ReceiptIdentifier = "R-2", EvidenceSummaries = new List<EvidenceSummary> { Evidence("Colour", "blue", "Unmatched"), Evidence("Volume", "3l") } }
        }
    };

    [Fact]
    public void DecryptAesGcmToJson_reads_nonce_ciphertext_and_tag_and_refuses_a_wrong_key()
    {
        // A 32-byte key, 12-byte nonce and 16-byte tag are used. The data is laid out as nonce,
        // then ciphertext, then tag, which is the layout DecryptAesGcmToJson is expected to split
        // apart.
        var key = RandomNumberGenerator.GetBytes(32);
        var nonce = RandomNumberGenerator.GetBytes(12);
        var plainText = Encoding.UTF8.GetBytes("{\"CertificateIdentifier\":\"PC-1\"}");
        var cipherText = new byte[plainText.Length];
        var tag = new byte[16];
        using (var aes = new AesGcm(key, 16)) aes.Encrypt(nonce, plainText, cipherText, tag);
        var data = nonce.Concat(cipherText).Concat(tag).ToArray();

        Assert.Equal("{\"CertificateIdentifier\":\"PC-1\"}", EncryptionHelper.DecryptAesGcmToJson(data, key));
        // A different key of the same length fails the GCM tag check, so decryption throws instead
        // of returning garbage.
        Assert.ThrowsAny<CryptographicException>(() => EncryptionHelper.DecryptAesGcmToJson(data, new byte[32]));
    }

    [Fact]
    public void SelectEvidencePage_lists_the_certificates_receipts_and_publishes_the_chosen_evidence()
    {
        var events = new EventAggregator();
        var viewModel = new SelectEvidencePageViewModel(events);
        var chosen = new List<ChosenEvidence>();
        // The subscription must exist before the metadata is published, or the first chosen
        // evidence would be missed.
        events.GetEvent<EvidenceChosenEvent>().Subscribe(chosen.Add);
        var metadata = Metadata();

        // Publishing metadata fills Receipts and selects the first receipt, which in turn fills
        // Evidence for it.
        events.GetEvent<SetProofCertificateMetadataEvent>().Publish(metadata);
        viewModel.SelectedEvidence = viewModel.Evidence[0];

        Assert.Equal(new[] { "R-1", "R-2" }, viewModel.Receipts.Select(r => r.ReceiptIdentifier));
        Assert.Equal("R-1", viewModel.SelectedReceipt.ReceiptIdentifier);
        Assert.Equal(new[] { "Weight", "Forged" }, viewModel.Evidence.Select(e => e.Key));
        var published = Assert.Single(chosen);
        Assert.Equal((metadata, "R-1", "Weight"), (published.Metadata, published.ReceiptIdentifier, published.EvidenceKey));

        // Switching receipts rebuilds Evidence from that receipt alone.
        viewModel.SelectedReceipt = viewModel.Receipts[1];
        Assert.Equal(new[] { "Volume" }, viewModel.Evidence.Select(e => e.Key));
        viewModel.SelectedEvidence = viewModel.Evidence[0];
        Assert.Equal(("R-2", "Volume"), (chosen[1].ReceiptIdentifier, chosen[1].EvidenceKey));

        // Empty metadata clears the evidence list rather than keeping the previous one.
        events.GetEvent<SetProofCertificateMetadataEvent>().Publish(new ProofCertificateMetadata());
        Assert.Empty(viewModel.Evidence);
    }

    /// <summary>
    /// Polls every 20 ms for about 10 seconds of delays, then asserts once more, so a condition
    /// that never holds fails the test instead of hanging it.
    /// </summary>
    private static async Task WaitFor(Func<bool> condition)
    {
        for (var waited = 0; !condition() && waited < 10000; waited += 20) await Task.Delay(20);
        Assert.True(condition());
    }

    [Fact]
    public async Task ShowBlockchainDataPage_shows_the_evidence_its_seal_check_and_both_transactions()
    {
        // Each node answers a read of the given transaction hash with the mapped input, as the
        // later assertions on 0xaaaa and 0xbbbb show.
        using var privateChain = EthereumNodes.Start(new Dictionary<string, string> { ["0x01"] = "0xaaaa" });
        using var publicChain = EthereumNodes.Start(new Dictionary<string, string> { ["0x02"] = "0xbbbb" });
        var events = new EventAggregator();
        var viewModel = new ShowBlockchainDataPageViewModel(events, new BlockChainReaderService(), new HashGeneratorFactory());
        var metadata = Metadata(privateChain.Url, publicChain.Url);

        // A choice without metadata is ignored and leaves the page empty.
        events.GetEvent<EvidenceChosenEvent>().Publish(new ChosenEvidence(null, null!, null!));
        Assert.Null(viewModel.EvidenceKey);

        events.GetEvent<EvidenceChosenEvent>().Publish(new ChosenEvidence(metadata, "R-1", "Weight"));
        // The public read is awaited because both reads complete after Publish returns.
        await WaitFor(() => viewModel.PublicTransactionInput is not null);

        Assert.Equal(("Weight", "12kg", true), (viewModel.EvidenceKey, viewModel.EvidenceValue, viewModel.SealMatchesValue));
        Assert.Equal(("Private chain", "0x01", "0xaaaa"), (viewModel.PrivateChainName, viewModel.PrivateTransactionHash, viewModel.PrivateTransactionInput));
        Assert.Equal(("Public chain", "0x02", "0xbbbb"), (viewModel.PublicChainName, viewModel.PublicTransactionHash, viewModel.PublicTransactionInput));

        events.GetEvent<EvidenceChosenEvent>().Publish(new ChosenEvidence(metadata, "R-1", "Forged"));
        // The key check is needed because PublicTransactionInput is already set from the previous
        // choice. SealMatchesValue is false because "00" is not the hash of "1kg".
        await WaitFor(() => viewModel.EvidenceKey == "Forged" && viewModel.PublicTransactionInput is not null);
        Assert.False(viewModel.SealMatchesValue);
    }

    [Fact]
    public async Task ShowBlockchainDataPage_reports_a_failed_read_in_the_status_bar()
    {
        using var publicChain = EthereumNodes.Start(new Dictionary<string, string> { ["0x02"] = "0xbbbb" });
        var events = new EventAggregator();
        var messages = new List<string>();
        events.GetEvent<SetStatusMessageEvent>().Subscribe(messages.Add);
        var viewModel = new ShowBlockchainDataPageViewModel(events, new BlockChainReaderService(), new HashGeneratorFactory());

        // The private chain URL uses a port from FreePort, on which the read is expected to fail,
        // while the public read still succeeds.
        events.GetEvent<EvidenceChosenEvent>().Publish(new ChosenEvidence(Metadata($"http://127.0.0.1:{EthereumNodes.FreePort()}/", publicChain.Url), "R-1", "Weight"));
        await WaitFor(() => viewModel.PublicTransactionInput is not null);

        Assert.Null(viewModel.PrivateTransactionInput);
        // The failure leaves the private input null and publishes exactly one status message
        // naming the transaction and chain.
        Assert.StartsWith("Reading transaction 0x01 from Private chain failed", Assert.Single(messages));
    }

    /// <summary>
    /// Each read returns a pending task kept in Reads, so the test decides when, and in which
    /// order, reads complete. The lock guards the list against adds from continuations running on
    /// other threads.
    /// </summary>
    private class HeldReader : IBlockChainReaderService
    {
        public List<TaskCompletionSource<string?>> Reads { get; } = new List<TaskCompletionSource<string?>>();

        public Task<string?> GetTransactionInputAsync(string targetUrl, string transactionHash)
        {
            var read = new TaskCompletionSource<string?>();
            lock (Reads) Reads.Add(read);
            return read.Task;
        }
    }

    [Fact]
    public async Task ShowBlockchainDataPage_keeps_a_slower_earlier_read_off_the_chosen_evidence()
    {
        var events = new EventAggregator();
        var reader = new HeldReader();
        var viewModel = new ShowBlockchainDataPageViewModel(events, reader, new HashGeneratorFactory());

        // The second choice supersedes the first while both private reads are still pending.
        // Reads[0] is Weight's private read and Reads[1] is Volume's, because a choice's public
        // read starts only after its private read finishes.
        events.GetEvent<EvidenceChosenEvent>().Publish(new ChosenEvidence(Metadata(), "R-1", "Weight"));
        events.GetEvent<EvidenceChosenEvent>().Publish(new ChosenEvidence(Metadata(), "R-2", "Volume"));
        reader.Reads[1].SetResult("0xvolume");
        await WaitFor(() => viewModel.PrivateTransactionInput == "0xvolume");
        // Completing the stale read last lets it resume and start its public read, which makes the
        // count reach 4. The final assertion shows it still did not overwrite the Volume data.
        reader.Reads[0].SetResult("0xweight");
        await WaitFor(() => reader.Reads.Count == 4);

        Assert.Equal(("Volume", "0xvolume"), (viewModel.EvidenceKey, viewModel.PrivateTransactionInput));
    }

    /// <summary>
    /// Records each navigation as "region/source" so the test can check where the shell went.
    /// </summary>
    private class RecordingRegionManager : IRegionManager
    {
        public List<string> Navigations { get; } = new List<string>();

        public IRegionManager RegisterViewWithRegion(string regionName, Type viewType) => this;

        public void RequestNavigate(string regionName, string source) => Navigations.Add($"{regionName}/{source}");
    }

    [Fact]
    public void Shell_shows_the_status_and_holds_Next_until_the_step_is_done()
    {
        var events = new EventAggregator();
        var regions = new RecordingRegionManager();
        var shell = new ShellViewModel(regions, events);

        events.GetEvent<SetStatusMessageEvent>().Publish("Loading proof certificate...");
        Assert.Equal("Loading proof certificate...", shell.StatusMessage);

        // On the first page Back is disabled, and Next navigates into the certificate step.
        Assert.False(shell.BackCommand.CanExecute());
        shell.NextCommand.Execute();
        Assert.Equal("WizardPage/SelectCertificatePage", regions.Navigations.Last());
        // Next stays disabled until the certificate step reports its result through the metadata
        // event.
        Assert.False(shell.NextCommand.CanExecute());

        events.GetEvent<SetProofCertificateMetadataEvent>().Publish(Metadata());
        shell.NextCommand.Execute();
        Assert.Equal("WizardPage/SelectEvidencePage", regions.Navigations.Last());

        // A choice without metadata does not count as completing the evidence step.
        events.GetEvent<EvidenceChosenEvent>().Publish(new ChosenEvidence(null, null!, null!));
        Assert.False(shell.NextCommand.CanExecute());
        events.GetEvent<EvidenceChosenEvent>().Publish(new ChosenEvidence(Metadata(), "R-1", "Weight"));
        shell.NextCommand.Execute();
        Assert.Equal("ShowBlockchainDataPage", shell.CurrentPage);
        // The blockchain data page is last, so Next is disabled there, and Back returns to the
        // evidence page.
        Assert.False(shell.NextCommand.CanExecute());

        shell.BackCommand.Execute();
        Assert.Equal("WizardPage/SelectEvidencePage", regions.Navigations.Last());
    }
}
