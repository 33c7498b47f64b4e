/*
 * Blob storage settings: a connection string, storage URI, account name and key, and the default
 * and report container names.
 */
namespace JallaTor.Domain.Options
{
    public class JallaTorBlobStorageOptions
    {
        public string ConnectionString { get; set; }

        public string DefaultContainerName { get; set; }

        public string ReportContainerName { get; set; }

        public string StorageUri { get; set; }

        public string AccountName { get; set; }

        public string AccountKey { get; set; }
    }
}
