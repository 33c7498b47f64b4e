using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MelvaVo.Extensions.Core.ServiceCalls
{
    public abstract class BaseCallResult
    {
        /// <summary>
        /// Human Readable status
        /// </summary>
        public ServiceResultStatus Status { get; set; }

        /// <summary>
        /// Human readable details of all the errors that have occured
        /// </summary>
        public IReadOnlyCollection<string> Errors { get; set; }

        /// <summary>
        /// Structured body containing fully detailed errors
        /// Could be used for compliance logging / auditting
        /// </summary>
        public IReadOnlyCollection<ErrorDetail> ErrorDetails { get; set; }

        /// <summary>
        /// A human readable and localisable message
        /// The client is responsible for performing the localistion, not the service
        /// </summary>
        public IReadOnlyCollection<ValidationError> ValidationErrors { get; set; }

        /// <summary>
        /// Location to store the Exception object which has occured whilst the service
        /// has been fulfilling a request (e.g. KeyNotFoundException or DbUpdateException)
        /// </summary>
        public System.Exception Exception { get; set; }

        /// <summary>
        /// Single string that contains all Errors with status code as one string
        /// </summary>
        public string ErrorListWithStatus => ConstructErrorListWithStatus();

        /// <summary>
        /// Single string that contains all Errors
        /// </summary>
        public string ErrorList => ConstructErrorList();

        /// <summary>
        /// These read Count directly, so they throw if ValidationErrors or Errors has been set to
        /// null.
        /// </summary>
        public bool HasValidationErrors => ValidationErrors.Count > 0;

        public bool HasErrors => Errors.Count > 0;

        public bool HasException => Exception != null;

        public bool WasSuccessful => Status == ServiceResultStatus.Success;

        public bool WasUnsuccessful => Status != ServiceResultStatus.Success;

        /// <summary>
        /// Collections start empty so the Has checks and both summaries work on a new result.
        /// ErrorDetails is never included in either summary.
        /// </summary>
        protected BaseCallResult()
        {
            Errors = new List<string>();
            ErrorDetails = new List<ErrorDetail>();
            ValidationErrors = new List<ValidationError>();
        }

        /// <summary>
        /// Success returns at once, so errors or an exception stored on a successful result are not
        /// shown. Example: status FailureNoRetry with Errors "a" and "b" gives "Status:
        /// FailureNoRetry a b ".
        /// </summary>
        protected string ConstructErrorListWithStatus()
        {
            if (Status == ServiceResultStatus.Success) return "Status: Success";

            var sb = new StringBuilder();
            sb.Append($"Status: {Status} ");
            SummarizeErrors(ref sb);
            SummarizeValidationErrors(ref sb);
            SummarizeExceptions(ref sb);

            return sb.ToString();
        }

        /// <summary>
        /// Same order as above (errors, validation errors, exceptions) without the status prefix;
        /// empty on success.
        /// </summary>
        protected string ConstructErrorList()
        {
            if (Status == ServiceResultStatus.Success) return string.Empty;

            var sb = new StringBuilder();
            SummarizeErrors(ref sb);
            SummarizeValidationErrors(ref sb);
            SummarizeExceptions(ref sb);

            return sb.ToString();
        }

        /// <summary>
        /// Walks from the outermost exception inward, each message wrapped in spaces.
        /// </summary>
        private void SummarizeExceptions(ref StringBuilder result)
        {
            var exception = Exception;
            if (exception == null) return;

            while (exception != null)
            {
                result.Append($" { exception.Message } ");
                exception = exception.InnerException;
            }
        }

        /// <summary>
        /// Each entry is written as "Key : Value " with a trailing space.
        /// </summary>
        private void SummarizeValidationErrors(ref StringBuilder result)
        {
            if (Enumerable.Any(ValidationErrors) == false) return;

            foreach (var validationError in ValidationErrors)
                result.Append($"{validationError.Key} : {validationError.Value} ");
        }

        private void SummarizeErrors(ref StringBuilder result)
        {
            if (!Enumerable.Any(Errors)) return;

            foreach (var error in Errors)
                result.Append($"{error} ");
        }
    }
}
