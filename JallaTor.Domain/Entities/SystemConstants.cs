/*
 * Static platform constants: a UTC epoch, batch defaults, names of configuration keys, version
 * markers, string-length bounds and a default page size.
 */
using System;

namespace JallaTor.Domain
{
    public static class SystemConstants
    {
        /// <summary>
        /// DateTimeKind.Utc marks this as UTC, so comparisons with other UTC values need no
        /// conversion.
        /// </summary>
        public static readonly DateTime EVIDENT_PLATFORM_EPOCH_START = new DateTime(2018, 01, 01, 0, 0, 0, DateTimeKind.Utc);
        /// <summary>
        /// Default batch values used as fallbacks. The configuration key strings below are separate
        /// and sit beside them.
        /// </summary>
        public const int DEFAULT_MINIMUM_BATCH_SIZE = 4;
        public const int DEFAULT_MAXIMUM_LATENCY = 1;

        //Secrets and Sensitive
        public const string JWT_SECRET_KEY = "JwtSecret";

        //Configuration keys
        public const string GATEWAY_IMMUTABLE_STORE_MODE_KEY = "Gateways:ImmutableStoreMode";
        /// <summary>
        /// Keys use colon-separated section paths, in the form used by .NET configuration.
        /// </summary>
        public const string SEAL_BATCH_MINIMUM_BATCH_SIZE_KEY = "SealBatch:MinimumBatchSize";
        public const string SEAL_BATCH_MAXIMUM_LATENCY_KEY = "SealBatch:MaximumBatchLatencyInHours";

        public const string COMMERCIAL_CONFIDENTIALITY_STATEMENT_KEY = "CommercialConfidentialityStatement";

        //Versioning information
        public const string CURRENT_PROOF_CERTIFICATE_VERSION = "1.8";
        /// <summary>
        /// Version numbers for the seal and seal batch generators, kept as integers.
        /// </summary>
        public const int LATEST_SEAL_GENERATOR_VERSION = 1;
        public const int LATEST_SEAL_BATCH_GENERATOR_VERSION = 1;

        //Validation Constants
        public const int MIN_DEFAULT_LENGTH_LIMITED_STRING = 1;
        /// <summary>
        /// Inclusive bounds pair with the minimum of 1 above, allowing lengths 1 through 100.
        /// </summary>
        public const int MAX_DEFAULT_LENGTH_LIMITED_STRING = 100;

        //Pagination
        public const int DEFAULT_PAGE_SIZE = 10;
    }
}
