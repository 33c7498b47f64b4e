/*
 * Checks how ServiceResult is built from a CommitResult and how failures are summarised as text.
 * FromCommitResult maps the commit status, passes the payload on only for success, and carries
 * summaries and validation errors across. CommitResult builders record the failure and its
 * exception, and ErrorListWithStatus renders the status followed by the errors.
 */
using MelvaVo.Extensions.Core.ServiceCalls;
using Xunit;

namespace Backend.Tests.MelvaVo;

public class ServiceResultTests
{
    /// <summary>
    /// Concurrency conflicts and validation failures both surface as BadRequest; the other listed
    /// statuses pass through unchanged.
    /// </summary>
    [Theory]
    [InlineData(ServiceResultStatus.Success, ServiceResultStatus.Success)]
    [InlineData(ServiceResultStatus.FailureRetryPossible, ServiceResultStatus.FailureRetryPossible)]
    [InlineData(ServiceResultStatus.FailureNoRetry, ServiceResultStatus.FailureNoRetry)]
    [InlineData(ServiceResultStatus.ConcurrencyConflict, ServiceResultStatus.BadRequest)]
    [InlineData(ServiceResultStatus.ValidationFailures, ServiceResultStatus.BadRequest)]
    [InlineData(ServiceResultStatus.NotFound, ServiceResultStatus.NotFound)]
    [InlineData(ServiceResultStatus.Timeout, ServiceResultStatus.Timeout)]
    public void FromCommitResult_maps_each_status(ServiceResultStatus commitStatus, ServiceResultStatus expected)
    {
        var result = ServiceResult<string>.FromCommitResult(new CommitResult { Status = commitStatus }, "payload");

        Assert.Equal(expected, result.Status);
        // The payload survives only on success; every failing status leaves it null.
        Assert.Equal(expected == ServiceResultStatus.Success ? "payload" : null, result.Payload);
    }

    [Fact]
    public void FromCommitResult_carries_the_summary_and_validation_errors()
    {
        var errors = new List<ValidationError> { new ValidationError { Key = "Name", Value = "Required" } };

        var failed = ServiceResult<int>.FromCommitResult(new CommitResult().FailureRetryPossible("busy"));
        var invalid = ServiceResult<int>.FromCommitResult(new CommitResult().ValidationFailure(errors));

        Assert.Equal(new[] { "busy" }, failed.Errors);
        // For an Unauthorized commit status, FromCommitResult returns null instead of a result.
        Assert.Null(ServiceResult<int>.FromCommitResult(new CommitResult { Status = ServiceResultStatus.Unauthorized }));
        Assert.StartsWith("Status: BadRequest", invalid.ErrorListWithStatus);
        // Each validation error renders as key, " : ", value and a trailing space.
        Assert.EndsWith("Name : Required ", invalid.ErrorListWithStatus);
    }

    [Fact]
    public void ErrorListWithStatus_summarises_errors_and_exceptions()
    {
        Assert.Equal("Status: Success", ServiceResult<int>.Success(1).ErrorListWithStatus);
        // Each error message is followed by a space, so the text ends with one.
        Assert.Equal("Status: NotFound Certificate PC-9 not found ", ServiceResult<int>.NotFound("Certificate PC-9 not found").ErrorListWithStatus);

        var result = ServiceResult<int>.FailureNoRetry(new InvalidOperationException("outer", new Exception("inner")));
        Assert.StartsWith("Status: FailureNoRetry", result.ErrorListWithStatus);
        // The outer message and the inner exception's message are both listed, each padded with
        // spaces.
        Assert.EndsWith(" outer  inner ", result.ErrorListWithStatus);
        Assert.True(result.HasException);
        Assert.True(result.WasUnsuccessful);
    }

    [Fact]
    public void CommitResult_failures_chain_inner_exception_messages_and_keep_the_exception()
    {
        var failure = new Exception("save failed", new Exception("update failed", new Exception("deadlock")));
        var result = new CommitResult().FailureNoRetry(failure);

        Assert.Equal(ServiceResultStatus.FailureNoRetry, result.Status);
        // The summary walks the inner exception chain, joining the messages with " => ".
        Assert.Equal("save failed => update failed => deadlock", result.SummaryDescription);
        Assert.Same(failure, result.Exception);
        Assert.True(new CommitResult().FailureRetryPossible(new TimeoutException("timeout")).HasException);
    }
}
