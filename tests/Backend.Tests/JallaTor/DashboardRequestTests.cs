/*
 * Checks how dashboard request and response types normalise and derive their values: report file
 * names, paging defaults, comma-separated filters parsed into lists and enum values, receipt id
 * parsing, transaction descriptions, restriction counts, distinct bundle counts and copying a
 * bundle type. Each test builds the objects directly and asserts on their properties.
 */
using JallaTor.Domain;
using JallaTor.Domain.DashboardAndTasksRequestsAndResponses;
using JallaTor.Domain.DashboardAndTasksRequestsAndResponses.ProofModules;
using JallaTor.Domain.DashboardAndTasksRequestsAndResponses.Reports;
using JallaTor.Domain.HotWallet;
using JallaTor.Domain.ProofModules;
using JallaTor.Domain.Reports;
using Xunit;

namespace Backend.Tests.JallaTor;

public class DashboardRequestTests
{
    [Fact]
    public void BaseReport_names_its_pdf_by_type_and_dates()
    {
        var report = new BaseReport { Type = ReportType.Weekly, StartDate = new DateTime(2024, 1, 1), EndDate = new DateTime(2024, 1, 7), ServiceAgreementId = "SA-1" };

        // The expected name is the type, a dash, then both dates as dd MMM yyyy joined by " - ",
        // then .pdf. The path puts the service agreement id and a slash in front.
        Assert.Equal("Weekly-01 Jan 2024 - 07 Jan 2024.pdf", report.GetReportPdfFileName());
        Assert.Equal("SA-1/Weekly-01 Jan 2024 - 07 Jan 2024.pdf", report.GetAbsoluteReportPdfFileNamePath());

        var usage = new UsageReportRequest(new DateTime(2024, 2, 1), new DateTime(2024, 2, 29), "SA-9", ReportType.Usage, "Company", new DashboardChartDataResponse(), new DashboardChartDataResponse());
        Assert.Equal("SA-9/Usage-01 Feb 2024 - 29 Feb 2024.pdf", usage.GetAbsoluteReportPdfFileNamePath());
    }

    [Fact]
    public void PagingRequest_normalises_its_values()
    {
        var request = new PagingRequest(null, "  proof  ", "2024-02-03", "not a date");
        // A null page index becomes 1, page size defaults to 10, and the search term is trimmed. A
        // date string that does not parse gives null rather than an exception.
        Assert.Equal(1, request.PageIndex);
        Assert.Equal(10, request.PageSize);
        Assert.Equal("proof", request.SearchTerm);
        Assert.Equal(new DateTime(2024, 2, 3), request.StartDateAndTime);
        Assert.Null(request.EndDateAndTime);

        // A negative index also becomes 1 and a positive one is kept. A search term of only
        // whitespace becomes null.
        Assert.Equal(1, new PagingRequest(-3, " ", null!, null!).PageIndex);
        Assert.Null(new PagingRequest(4, " ", null!, null!).SearchTerm);
        Assert.Equal(4, new PagingRequest(4, " ", null!, null!).PageIndex);
    }

    [Fact]
    public void Filter_strings_become_lists()
    {
        // Lists are split on commas and trimmed, and empty entries are dropped: "key-1, key-2,"
        // gives two keys. An empty string gives an empty list rather than null.
        var apiCalls = new ApiCallsPageRequest(1, null!, null!, null!, "key-1, key-2,", "", StartDateBasis.Forever);
        Assert.Equal(new[] { "key-1", "key-2" }, apiCalls.ApiKeyFilterTerm);
        Assert.Empty(apiCalls.ApiCallTypeFilterTerm);

        // Numbers in a filter are enum values: 3 and 5 are SendTransferFromPendingWallet and
        // ChargeValidationProofCertificateCreationRequestRefund.
        var hotwallet = new HotwalletPageRequest(1, null!, null!, null!, "3,5");
        Assert.Equal(new[] { HotWalletTransactionType.SendTransferFromPendingWallet, HotWalletTransactionType.ChargeValidationProofCertificateCreationRequestRefund }, hotwallet.TransactionTypeFilters);

        // Input order is kept, so "1,0" gives Validation then Audit. Each status is trimmed on its
        // own.
        var shared = new GetSharedCertificatesPageRequest(1, null!, null!, null!, "saa@example.com", "cv@example.com", "1,0", " Active ,Expired");
        Assert.Equal(new[] { ProofCertificateType.Validation, ProofCertificateType.Audit }, shared.CertificateTypes);
        Assert.Equal(new[] { "Active", "Expired" }, shared.AssignmentStatuses);

        // EvidenceStatus has no named members, so the expected values are casts. A null filter
        // gives an empty list.
        Assert.Equal(new[] { (EvidenceStatus)2, (EvidenceStatus)4 }, new ProofSealPageRequest(1, null, null, null, "2, 4").Statuses);
        Assert.Empty(new ProofSealPageRequest(1, null, null, null, null).Statuses);
    }

    [Fact]
    public void ProofSealEvidenceRequest_parses_its_receipt_id()
    {
        var id = Guid.NewGuid();
        var request = new ProofSealEvidenceRequest(1, null, null, null, "1,,2", id.ToString());

        Assert.Equal(id, request.ReceiptId);
        // The empty entry in "1,,2" is skipped.
        Assert.Equal(new[] { (EvidenceStatus)1, (EvidenceStatus)2 }, request.Statuses);
        // A receipt id that is not a GUID, or is null, gives Guid.Empty instead of throwing.
        Assert.Equal(Guid.Empty, new ProofSealEvidenceRequest(1, null, null, null, null, "nope").ReceiptId);
        Assert.Equal(Guid.Empty, new ProofSealEvidenceRequest(1, null, null, null, null, null).ReceiptId);
    }

    /// <summary>
    /// A value outside the enum, here 42, is expected to give an empty description.
    /// </summary>
    [Theory]
    [InlineData(HotWalletTransactionType.ChargeSealCertificateCreation, "Charge for evidence submission")]
    [InlineData(HotWalletTransactionType.ChargeAuditProofCertificateCreationRequestRefund, "Refund for Audit Proof Certificate request")]
    [InlineData((HotWalletTransactionType)42, "")]
    public void TransactionTypeAsString_describes_each_type(HotWalletTransactionType type, string expected) =>
        Assert.Equal(expected, new TransactionLogResponse { TransactionType = type }.TransactionTypeAsString);

    [Fact]
    public void AssignedCertificateRestriction_counts_by_restriction()
    {
        var restriction = new AssignedCertificateRestriction();
        foreach (var type in new[] { AssignedCertificateRestrictionTypes.New, AssignedCertificateRestrictionTypes.New, AssignedCertificateRestrictionTypes.Overlap, AssignedCertificateRestrictionTypes.Encompassed })
            restriction.AssignedCertificates.Add(new AssignedCertificate { AssignedCertificateRestrictionType = type });

        // The input is two New, one Overlap and one Encompassed. Encompassed counts as rejected
        // and Overlap as overlapping, and the overridden count stays 0.
        Assert.Equal((2, 0, 1, 1), (restriction.NumberOfNewCertificate, restriction.NumberOfOverridenCertificates, restriction.NumberOfRejectedCertificates, restriction.NumberOfOverlappingCertificates));
    }

    [Fact]
    public void NumberOfProofSealBundles_counts_distinct_bundles()
    {
        var shipping = new PdfProofSealBundleType { Name = "Shipping" };
        var response = new ProofCertificatePdfResponse();
        // An empty response counts 0. The same Shipping instance added twice counts once, Billing
        // counts once, and a receipt without a bundle type adds nothing, giving 2.
        Assert.Equal(0, response.NumberOfProofSealBundles);

        response.ReceiptData.Add(new ProofCertificatePdfResponse.ReceiptPdfData { ProofSealBundleType = shipping });
        response.ReceiptData.Add(new ProofCertificatePdfResponse.ReceiptPdfData { ProofSealBundleType = shipping });
        response.ReceiptData.Add(new ProofCertificatePdfResponse.ReceiptPdfData { ProofSealBundleType = new PdfProofSealBundleType { Name = "Billing" } });
        response.ReceiptData.Add(new ProofCertificatePdfResponse.ReceiptPdfData());
        Assert.Equal(2, response.NumberOfProofSealBundles);
    }

    [Fact]
    public void ProofModuleResponse_copies_a_bundle_type_and_its_keys()
    {
        var bundle = new ProofSealBundleType
        {
            Id = Guid.NewGuid(),
            Name = "Shipping",
            Version = 2,
            Description = "Shipping events",
            Status = ProofModuleStatus.New,
            Keys = new List<ProofSealBundleKey> { new ProofSealBundleKey { Name = "Weight", Sequence = 1, IsMandatory = true, MaxStringLength = 20 } }
        };

        // The response is expected to copy id, name, version and description, and for each key its
        // name, sequence, mandatory flag and maximum string length.
        var response = new ProofModuleResponse(bundle);

        Assert.Equal((bundle.Id, "Shipping", 2, "Shipping events"), (response.Id, response.Name, response.Version, response.Description));
        var key = Assert.Single(response.Keys);
        Assert.Equal(("Weight", 1, true, 20), (key.Name, key.Sequence, key.IsMandatory, key.MaxStringLength));
    }
}
