namespace MelvaVo.Extensions.Core.ServiceCalls
{
    /// <summary>
    /// Service result status values.
    /// </summary>
    public enum ServiceResultStatus
    {
        /// <summary>
        /// Indicates unknown status - not expected to be used in practice.
        /// </summary>
        Unknown,

        /// <summary>
        /// Indicates success, typically associated with a 200 status code.
        /// </summary>
        Success,

        /// <summary>
        /// Indicates failure where the operation can be retried after a delay.
        /// </summary>
        FailureRetryPossible,

        /// <summary>
        /// Indicates failure where the operation cannot properly be retried.
        /// </summary>
        FailureNoRetry,

        /// <summary>
        /// Indicates a concurrency conflict on a SaveChanges operation, typically associated with the HTTP 409 status code.
        /// </summary>
        ConcurrencyConflict,

        /// <summary>
        /// Indicates validation failures, typically associated with the HTTP 418 status code.
        /// </summary>
        ValidationFailures,

        /// <summary>
        /// Indicates the entity being request was not found, typically associated with the HTTP 404 status code.
        /// </summary>
        NotFound,

        /// <summary>
        /// Indicates an operation timed out, typically associated with the HTTP 408 status code.
        /// </summary>
        Timeout,

        /// <summary>
        /// Indicates a problem with the request, typically associated with the HTTP 400 status code.
        /// </summary>
        BadRequest,

        /// <summary>
        /// Indicates a feature is not supported/implemented, typically associated with the HTTP 501 status code.
        /// </summary>
        NotImplemented,

        /// <summary>
        /// Indicates the user is not authorized to perform the operation, typically associated with the HTTP 401 status code.
        /// </summary>
        Unauthorized,

        /// <summary>
        /// Indicates the user does not have sufficient funds to perform the operation, typically associated with the HTTP 409 status code.
        /// </summary>
        InsufficientFunds,

        /// <summary>
        /// Indicates the operation could not be completed, typically associated with the HTTP 422 status code.
        /// </summary>
        UnprocessableEntity,

        /// <summary>
        /// Indicates that a backend or 3rd-party dependency is temporarily unavailable, typically associated with the HTTP 503 status code.
        /// </summary>
        ServiceUnavailable
    }
}
