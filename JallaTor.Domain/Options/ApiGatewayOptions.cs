namespace JallaTor.Domain.Options
{
    using System.Collections.Generic;

    public class ApiGatewayOptions
    {
        /// <summary>
        /// Gets or sets the default settings for accessing the JallaTor Platform API.
        /// This is usually the Production API that you would connect to in normal use.
        /// </summary>
        public ApiOption DefaultApi { get; set; }

        /// <summary>
        /// Gets or sets the additional settings for accessing the JallaTor Platform API.
        /// This allows you to optionally switch between other APIs (e.g., Test, etc).
        /// </summary>
        public ICollection<ApiOption> AdditionalApi { get; set; }

        /// <summary>
        /// Gets or sets the default error message to include when displaying the Error page (caused by an unexpected Exception).
        /// </summary>
        public string DefaultErrorMessage { get; set; }
    }
}
