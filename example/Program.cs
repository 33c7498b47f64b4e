// A caller's tour of the libraries: validate a proof certificate request, page a query, read a paging request.
using JallaTor.Domain;
using JallaTor.Domain.DashboardAndTasksRequestsAndResponses;
using JallaTor.Domain.HotWallet;
using JallaTor.Domain.InternalRequestResponse;
using JallaTor.Domain.SharedTypes;
using MelvaVo.Extensions.Datastore.EntityFramework.Abstractions;
using Microsoft.EntityFrameworkCore;

var header = new ProofCertificateRequestHeader
{
    ServiceAgreementIdentifier = "SA-1",
    SourceSystemDispatchReference = "SSDR-1",
    ProofCertificateEffectiveTime = DateTime.UtcNow,
    RequesterName = "Ada",
    Type = ProofCertificateType.Audit,
    Status = "Done"
};
// The second evidence pair has an empty Key.
var receipt = new ProofCertificateRequestReceipt
{
    Id = "R-1",
    Evidence = new List<EvidenceKeyValuePairShared> { new() { Key = "Weight", Value = "12kg" }, new() { Key = "", Value = "?" } }
};
var additionalData = new ProofCertificateRequestAdditionalData { ForTheAttentionOf = "Legal", DeliveredTo = "Court", ProofEventDescription = "Shipment arrived" };

Console.WriteLine("Validating a proof certificate request:");
// The three result sequences are printed in order: header, then receipt, then additional data.
foreach (var result in header.Validate().Concat(receipt.Validate()).Concat(additionalData.Validate()))
    Console.WriteLine($"  {result.ErrorMessage}");

// The using declaration disposes the context when the top-level program ends.
using var context = new ExampleContext();
// Seeds 23 seals named seal-01 to seal-23; the 00 format pads to two digits, so ordering by Value
// matches numeric order.
context.Seals.AddRange(Enumerable.Range(1, 23).Select(i => new Seal { Id = Guid.NewGuid(), Value = $"seal-{i:00}" }));
// Queries read the store, not the change tracker, so the seals must be saved before the query
// below.
context.SaveChanges();

// Paging needs an explicit order; without OrderBy, the content of a page is unspecified.
var page = await context.Seals.OrderBy(s => s.Value).AsPagedListAsync(3, 10);
Console.WriteLine($"Page {page.PageNumber} of {page.PageCount} ({page.TotalItemCount} seals): {string.Join(", ", page.Items.Select(s => s.Value))}");

var request = new HotwalletPageRequest(null, "  refund ", "2024-01-01", "", "3,5");
Console.WriteLine($"Hot wallet request: page {request.PageIndex}, search '{request.SearchTerm}', from {request.StartDateAndTime:yyyy-MM-dd}, " +
    $"filters {string.Join(", ", request.TransactionTypeFilters)}");

/// <summary>
/// Backed by the EF Core in-memory provider, so the example needs no database server.
/// </summary>
class ExampleContext : DbContext
{
    /// <summary>
    /// Set&lt;Seal&gt;() returns the context's set for Seal on each access, so no setter is needed.
    /// </summary>
    public DbSet<Seal> Seals => Set<Seal>();

    /// <summary>
    /// In-memory stores are keyed by this name; contexts in the same process that use the same name
    /// share data.
    /// </summary>
    protected override void OnConfiguring(DbContextOptionsBuilder options) => options.UseInMemoryDatabase("example");
}
