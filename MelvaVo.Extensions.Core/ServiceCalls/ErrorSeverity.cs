namespace MelvaVo.Extensions.Core.ServiceCalls
{
    /// <summary>
    /// Describes error severities on extended service results.
    /// </summary>
    public enum ErrorSeverity
    {
        /// <summary>
        /// Unknown error severity.
        /// </summary>
        Unknown,

        /// <summary>
        /// Indicates an informational-only notification, especially in support of debugging.
        /// </summary>
        Information,

        /// <summary>
        /// Indicates a warning-level notification, not indicative of a condition that would prevent the result from replying upon.
        /// </summary>
        Warning,

        /// <summary>
        /// Indicates a condition that could indicate problems with the result.
        /// </summary>
        Error,

        /// <summary>
        /// Indicates a condition that almost certainly means that the result cannot be trusted.
        /// </summary>
        Fatal
    }
}
