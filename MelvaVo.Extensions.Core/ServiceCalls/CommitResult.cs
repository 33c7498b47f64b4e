using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MelvaVo.Extensions.Core.ServiceCalls
{
    /// <summary>
    /// The status methods change this instance and return it, so they chain after construction,
    /// e.g. new CommitResult().Success(). A later call overwrites Status but keeps what earlier
    /// calls stored, such as conflict details or a summary.
    /// </summary>
    public class CommitResult : BaseCallResult
    {
        public string SummaryDescription { get; set; }

        public IReadOnlyCollection<ConcurrencyConflictDetail> ConcurrencyConflictDetails { get; set; }

        public Guid CommitId { get; set; }

        public CommitResult()
        {
            SummaryDescription = string.Empty;
            ConcurrencyConflictDetails = new List<ConcurrencyConflictDetail>();
            // Replaces the list set by the base constructor with a read-only wrapper.
            ValidationErrors = new List<ValidationError>().AsReadOnly();
        }

        /// <summary>
        /// Constructs a new Success CommitResult
        /// </summary>
        public CommitResult Success()
        {
            Status = ServiceResultStatus.Success;
            return this;
        }

        /// <summary>
        /// Creates a CommitResult which indicates there was an concurrency
        /// violation when trying to perform the commit
        /// </summary>
        public CommitResult ConcurrencyConflict(IEnumerable<ConcurrencyConflictDetail> entries)
        {
            Status = ServiceResultStatus.ConcurrencyConflict;
            // ToList copies the entries, so later changes to the source sequence don't show here;
            // a null sequence throws.
            ConcurrencyConflictDetails = entries.ToList().AsReadOnly();
            return this;
        }

        /// <summary>
        /// Indicates this commit failed because of the provided validation errors
        /// </summary>
        public CommitResult ValidationFailure(
            IReadOnlyCollection<ValidationError> validationErrors
        )
        {
            Status = ServiceResultStatus.ValidationFailures;
            // The collection is stored as given, not copied; passing null makes
            // HasValidationErrors throw.
            ValidationErrors = validationErrors;
            return this;
        }

        /// <summary>
        /// Sets the CommitResult to indicate this commit failed for the provided
        /// reason and it should not be retried
        /// </summary>
        public CommitResult FailureNoRetry(string message)
        {
            // Only SummaryDescription carries the message; nothing goes into Errors, so ErrorList
            // does not show it.
            Status = ServiceResultStatus.FailureNoRetry;
            SummaryDescription = message;
            return this;
        }

        /// <summary>
        /// Formats and prepares the provided exception as a cause of commit failure.  The
        /// commit should not be retried
        /// </summary>
        public CommitResult FailureNoRetry(System.Exception exception)
        {
            // A null exception throws NullReferenceException here.
            var message = new StringBuilder();
            message.Append(exception.Message);
            // Exception keeps the outermost exception, because it is assigned before the loop
            // moves the local variable inward.
            Exception = exception;

            // Example: outer "Save failed" with inner "Timeout" gives "Save failed => Timeout".
            while (exception.InnerException != null)
            {
                exception = exception.InnerException;
                message.Append($" => {exception.Message}");
            }

            Status = ServiceResultStatus.FailureNoRetry;
            SummaryDescription = message.ToString();
            return this;
        }

        /// <summary>
        /// Sets the CommitResult to indicate this commit has failed for the provided reason
        /// but it could be retried
        /// </summary>
        public CommitResult FailureRetryPossible(string message)
        {
            Status = ServiceResultStatus.FailureRetryPossible;
            SummaryDescription = message;
            return this;
        }

        /// <summary>
        /// Formats and prepares the provided exception as a cause of commit failure.
        /// The commit might be successful if retried
        /// </summary>
        public CommitResult FailureRetryPossible(System.Exception exception)
        {
            var message = new StringBuilder();
            message.Append(exception.Message);
            // Same as the no-retry overload: the outermost exception is stored and the messages
            // are joined with " => ".
            Exception = exception;
            while (exception.InnerException != null)
            {
                exception = exception.InnerException;
                message.Append($" => {exception.Message}");
            }

            Status = ServiceResultStatus.FailureRetryPossible;
            SummaryDescription = message.ToString();
            return this;
        }
    }
}
