/*
 * Carries a call's outcome: a ServiceResultStatus, the error collections inherited from
 * BaseCallResult, and a typed Payload. Among the factories, only Success puts a caller value in
 * Payload. Most factories go through the private Failure helper, which replaces any missing
 * collection with an empty list so HasErrors and HasValidationErrors can count without null
 * checks. The BadRequest overloads that take no list, and the Unauthorized-style factories, build
 * the same shape inline. FromCommitResult turns a CommitResult status into the matching factory,
 * and RemapUnsuccesfulServiceResult moves a failed result to another payload type.
 */
using System.Collections.Generic;
using System.Linq;

namespace MelvaVo.Extensions.Core.ServiceCalls
{
    /// <summary>
    /// Class that contains Service Call results whether the result was successful or not
    /// </summary>
    public class ServiceResult<T> : BaseCallResult
    {
        /// <summary>
        /// Every factory except Success leaves default(T) here, so a failed result over a reference
        /// type carries null.
        /// </summary>
        public T Payload { get; set; }

        /// <summary>
        /// Creates fresh empty collections on each call, so success results never share lists with
        /// one another.
        /// </summary>
        public static ServiceResult<T> Success(T payload)
        {
            return new ServiceResult<T>
            {
                Errors = new List<string>(),
                ErrorDetails = new List<ErrorDetail>().AsReadOnly(),
                Exception = null,
                ValidationErrors = new List<ValidationError>().AsReadOnly(),
                Status = ServiceResultStatus.Success,
                Payload = payload
            };
        }

        /// <summary>
        /// Passes only a status to Failure, so every collection comes back empty and Exception is
        /// null.
        /// </summary>
        public static ServiceResult<T> Timeout()
        {
            return Failure(ServiceResultStatus.Timeout);
        }

        /// <summary>
        /// The text becomes the only entry in Errors; ErrorDetails stays empty.
        /// </summary>
        public static ServiceResult<T> Timeout(string errorDetail)
        {
            return Failure(ServiceResultStatus.Timeout, errorDetail);
        }

        public static ServiceResult<T> FailureNoRetry()
        {
            return Failure(ServiceResultStatus.FailureNoRetry);
        }

        public static ServiceResult<T> FailureNoRetry(string error)
        {
            return Failure(ServiceResultStatus.FailureNoRetry, error);
        }

        /// <summary>
        /// The single error becomes a one-item Errors list. validationErrors is stored as given
        /// rather than copied, so later changes to the caller's list show in the result, and null
        /// becomes an empty list.
        /// </summary>
        public static ServiceResult<T> FailureNoRetry(string error, List<ValidationError> validationErrors)
        {
            return Failure(
                ServiceResultStatus.FailureNoRetry,
                new List<string> { error },
                null,
                validationErrors
            );
        }

        public static ServiceResult<T> FailureNoRetry(List<string> errors, List<ValidationError> validationErrors)
        {
            return Failure(ServiceResultStatus.FailureNoRetry, errors, null, validationErrors);
        }

        /// <summary>
        /// Only Exception is set and Errors stays empty, so BaseCallResult.ErrorList builds its
        /// text from the exception chain: an outer 'Save failed' with inner 'Timeout' gives ' Save
        /// failed  Timeout '.
        /// </summary>
        public static ServiceResult<T> FailureNoRetry(System.Exception exception)
        {
            return Failure(ServiceResultStatus.FailureNoRetry, null, null, null, exception);
        }

        public static ServiceResult<T> FailureRetryPossible()
        {
            // The explicit empty list gives the same result as Failure's own defaults: no errors
            // of any kind.
            return Failure(ServiceResultStatus.FailureRetryPossible, new List<string>());
        }

        public static ServiceResult<T> FailureRetryPossible(string error)
        {
            return Failure(ServiceResultStatus.FailureRetryPossible, new List<string> { error });
        }

        public static ServiceResult<T> FailureRetryPossible(string error, List<ValidationError> validationErrors)
        {
            return Failure(
                ServiceResultStatus.FailureRetryPossible,
                new List<string> { error },
                null,
                validationErrors
            );
        }

        public static ServiceResult<T> FailureRetryPossible(List<string> errors, List<ValidationError> validationErrors)
        {
            return Failure(ServiceResultStatus.FailureRetryPossible, errors, null, validationErrors);
        }

        public static ServiceResult<T> FailureRetryPossible(List<string> errors)
        {
            return Failure(ServiceResultStatus.FailureRetryPossible, errors);
        }

        /// <summary>
        /// The detail's UserDescription is copied into Errors so that ErrorList shows user-facing
        /// text, while the full ErrorDetail goes into ErrorDetails; a null error throws
        /// NullReferenceException.
        /// </summary>
        public static ServiceResult<T> FailureRetryPossible(ErrorDetail error)
        {
            return Failure(
                ServiceResultStatus.FailureRetryPossible,
                new List<string> { error.UserDescription },
                new List<ErrorDetail> { error }
            );
        }

        /// <summary>
        /// Projects each UserDescription into Errors in order, e.g. 'Name missing' and 'Age too
        /// low' give ErrorList 'Name missing Age too low '. The errors list itself is stored as
        /// ErrorDetails, and a null list throws ArgumentNullException from Select.
        /// </summary>
        public static ServiceResult<T> FailureRetryPossible(List<ErrorDetail> errors)
        {
            return Failure(
                ServiceResultStatus.FailureRetryPossible,
                errors.Select(e => e.UserDescription).ToList(),
                errors
            );
        }

        /// <summary>
        /// Only ValidationErrors is filled, so HasValidationErrors is true when the list has items
        /// while HasErrors stays false.
        /// </summary>
        public static ServiceResult<T> FailureRetryPossible(List<ValidationError> validationErrors)
        {
            return Failure(ServiceResultStatus.FailureRetryPossible, null, null, validationErrors);
        }

        public static ServiceResult<T> FailureRetryPossible(System.Exception exception)
        {
            return Failure(ServiceResultStatus.FailureRetryPossible, null, null, null, exception);
        }

        /// <summary>
        /// The NotFound overloads match the FailureRetryPossible set one for one and differ only in
        /// the status passed to Failure.
        /// </summary>
        public static ServiceResult<T> NotFound()
        {
            return Failure(ServiceResultStatus.NotFound, new List<string>());
        }

        public static ServiceResult<T> NotFound(string error)
        {
            return Failure(ServiceResultStatus.NotFound, new List<string> { error });
        }

        public static ServiceResult<T> NotFound(string error, List<ValidationError> validationErrors)
        {
            return Failure(
                ServiceResultStatus.NotFound,
                new List<string> { error },
                null,
                validationErrors
            );
        }

        public static ServiceResult<T> NotFound(List<string> errors, List<ValidationError> validationErrors)
        {
            return Failure(ServiceResultStatus.NotFound, errors, null, validationErrors);
        }

        public static ServiceResult<T> NotFound(List<string> errors)
        {
            return Failure(ServiceResultStatus.NotFound, errors);
        }

        public static ServiceResult<T> NotFound(ErrorDetail error)
        {
            return Failure(
                ServiceResultStatus.NotFound,
                new List<string> { error.UserDescription },
                new List<ErrorDetail> { error }
            );
        }

        public static ServiceResult<T> NotFound(List<ErrorDetail> errors)
        {
            return Failure(
                ServiceResultStatus.NotFound,
                errors.Select(e => e.UserDescription).ToList(),
                errors
            );
        }

        public static ServiceResult<T> NotFound(List<ValidationError> validationErrors)
        {
            return Failure(ServiceResultStatus.NotFound, null, null, validationErrors);
        }

        public static ServiceResult<T> NotFound(System.Exception exception)
        {
            return Failure(ServiceResultStatus.NotFound, null, null, null, exception);
        }

        /// <summary>
        /// Process a request but the payload was invalid (e.g. Mandatory parameters were not provided)
        /// </summary>
        public static ServiceResult<T> BadRequest()
        {
            // Passing an empty list gives a BadRequest with no errors of any kind.
            return BadRequest(new List<ValidationError>());
        }

        /// <summary>
        /// Process a request but the payload was invalid (e.g. Mandatory parameters were not provided)
        /// </summary>
        public static ServiceResult<T> BadRequest(IEnumerable<ValidationError> validationErrors)
        {
            // Failure takes a List, so this overload turns the sequence into one itself with
            // ToList. The copy means later changes to the caller's sequence do not show here, and
            // a null sequence throws ArgumentNullException.
            return new ServiceResult<T>
            {
                Errors = new List<string>(),
                ErrorDetails = new List<ErrorDetail>(),
                Exception = null,
                ValidationErrors = validationErrors.ToList(),
                Status = ServiceResultStatus.BadRequest,
                Payload = default(T)
            };
        }

        /// <summary>
        /// Process a request but the payload was invalid (e.g. Mandatory parameters were not provided)
        /// </summary>
        public static ServiceResult<T> BadRequest(string error)
        {
            // Equivalent to Failure with BadRequest and a single error, but built inline; a null
            // error still gives a one-item Errors list holding null.
            return new ServiceResult<T>
            {
                Errors = new List<string> { error },
                ErrorDetails = new List<ErrorDetail>(),
                Exception = null,
                ValidationErrors = new List<ValidationError>(),
                Status = ServiceResultStatus.BadRequest,
                Payload = default(T)
            };
        }

        /// <summary>
        /// Process a request but the payload was invalid (e.g. Mandatory parameters were not provided)
        /// </summary>
        public static ServiceResult<T> BadRequest(string error, List<ValidationError> validationErrors)
        {
            return Failure(
                ServiceResultStatus.BadRequest,
                new List<string> { error },
                null,
                validationErrors
            );
        }

        /// <summary>
        /// Process a request but the payload was invalid (e.g. Mandatory parameters were not provided)
        /// </summary>
        public static ServiceResult<T> BadRequest(List<string> errors, List<ValidationError> validationErrors)
        {
            return Failure(ServiceResultStatus.BadRequest, errors, null, validationErrors);
        }

        /// <summary>
        /// Process a request and the user was unauthorised to perform this request
        /// </summary>
        public static ServiceResult<T> Unauthorized()
        {
            // Unauthorized, InsufficientFunds, UnprocessableEntity and ServiceUnavailable build
            // the same empty shape and differ only in Status. None of them takes error text, so
            // ErrorList is empty and ErrorListWithStatus gives e.g. 'Status: Unauthorized '.
            return new ServiceResult<T>
            {
                Errors = new List<string>(),
                ErrorDetails = new List<ErrorDetail>(),
                Exception = null,
                ValidationErrors = new List<ValidationError>(),
                Status = ServiceResultStatus.Unauthorized,
                Payload = default(T)
            };
        }

        /// <summary>
        /// Process a request and the user has insufficient funds in their account
        /// </summary>
        public static ServiceResult<T> InsufficientFunds()
        {
            return new ServiceResult<T>
            {
                Errors = new List<string>(),
                ErrorDetails = new List<ErrorDetail>(),
                Exception = null,
                ValidationErrors = new List<ValidationError>(),
                Status = ServiceResultStatus.InsufficientFunds,
                Payload = default(T)
            };
        }

        /// <summary>
        /// Process a request but the request looked semantically correct but there
        /// were issues processing the instructions
        /// </summary>
        public static ServiceResult<T> UnprocessableEntity()
        {
            return new ServiceResult<T>
            {
                Errors = new List<string>(),
                ErrorDetails = new List<ErrorDetail>(),
                Exception = null,
                ValidationErrors = new List<ValidationError>(),
                Status = ServiceResultStatus.UnprocessableEntity,
                Payload = default(T)
            };
        }
        
        /// <summary>
        /// Process a request but the service was not available to process it
        /// </summary>
        public static ServiceResult<T> ServiceUnavailable()
        {
            return new ServiceResult<T>
            {
                Errors = new List<string>(),
                ErrorDetails = new List<ErrorDetail>(),
                Exception = null,
                ValidationErrors = new List<ValidationError>(),
                Status = ServiceResultStatus.ServiceUnavailable,
                Payload = default(T)
            };
        }

        /// <summary>
        /// Maps a commit outcome by status. Success carries payLoad, and the two failure statuses
        /// turn SummaryDescription into a one-item Errors list. ConcurrencyConflict,
        /// ValidationFailures and BadRequest all become BadRequest carrying the commit's
        /// ValidationErrors. The commit's Exception and ConcurrencyConflictDetails are not carried
        /// across.
        /// </summary>
        public static ServiceResult<T> FromCommitResult(CommitResult commitResult, T payLoad = default(T))
        {
            switch (commitResult.Status)
            {
                case ServiceResultStatus.Success:
                    return ServiceResult<T>.Success(payLoad);
                case ServiceResultStatus.FailureRetryPossible:
                    // A commit failed through FailureRetryPossible(exception) with outer message
                    // 'Save failed' and inner 'Deadlock' has SummaryDescription 'Save failed =>
                    // Deadlock', which arrives here as the only Errors entry.
                    return ServiceResult<T>.FailureRetryPossible(commitResult.SummaryDescription);
                case ServiceResultStatus.FailureNoRetry:
                    return ServiceResult<T>.FailureNoRetry(commitResult.SummaryDescription);
                // ConcurrencyConflict shares the BadRequest branch. A commit set by
                // CommitResult.ConcurrencyConflict keeps the empty ValidationErrors from its
                // constructor, so the mapped result holds no errors.
                case ServiceResultStatus.ConcurrencyConflict:
                case ServiceResultStatus.ValidationFailures:
                case ServiceResultStatus.BadRequest:
                    return ServiceResult<T>.BadRequest(commitResult.ValidationErrors);
                case ServiceResultStatus.NotFound:
                    // NotFound and Timeout drop SummaryDescription and return their
                    // empty-collection forms.
                    return ServiceResult<T>.NotFound();
                case ServiceResultStatus.Timeout:
                    return ServiceResult<T>.Timeout();
            }

            // Any status not matched above, such as Unauthorized or ServiceUnavailable, yields
            // null instead of a result, so callers should check the return before using it.
            return null;
        }

        /// <summary>
        /// Copies the status, the error collections and the exception by reference from source, so
        /// both results share the same lists; only the payload is reset, to default(TOut). The
        /// class's own T plays no part, and a Success source keeps its status but loses its
        /// payload.
        /// </summary>
        public static ServiceResult<TOut> RemapUnsuccesfulServiceResult<TIn, TOut>(
            ServiceResult<TIn> source
        )
        {
            return new ServiceResult<TOut>
            {
                Errors = source.Errors,
                ErrorDetails = source.ErrorDetails,
                Exception = source.Exception,
                ValidationErrors = source.ValidationErrors,
                Status = source.Status,
                Payload = default(TOut)
            };
        }

        /// <summary>
        /// Lets string-taking factories share the main Failure path: the message becomes a one-item
        /// Errors list, e.g. Timeout("db slow") gives Errors ["db slow"].
        /// </summary>
        private static ServiceResult<T> Failure(ServiceResultStatus status, string error)
        {
            return Failure(status, new List<string> { error });
        }

        /// <summary>
        /// Any collection left null falls back to a new empty list, so BaseCallResult's Count-based
        /// checks never meet null. Non-null lists are stored as given, not copied. Exception may
        /// stay null, and Payload is default(T) here in every case.
        /// </summary>
        private static ServiceResult<T> Failure(
            ServiceResultStatus status,
            List<string> errors = null,
            List<ErrorDetail> errorDetails = null,
            List<ValidationError> validationErrors = null,
            System.Exception exception = null
        )
        {
            return new ServiceResult<T>
            {
                Errors = errors ?? new List<string>(),
                ErrorDetails = errorDetails ?? new List<ErrorDetail>(),
                Exception = exception,
                ValidationErrors = validationErrors ?? new List<ValidationError>(),
                Status = status,
                Payload = default(T)
            };
        }
    }
}
