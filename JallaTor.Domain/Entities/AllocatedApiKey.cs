/*
 * Holds an API key, its enabled flag, and who created it and when.
 */
namespace JallaTor.Domain
{
    public class AllocatedApiKey
    {
        public string ApiKey { get; set; } = null!;
        public bool IsEnabled { get; set; }
        public string CreatedBy { get; set; } = null!;
        public DateTime CreatedOn { get; set; }
    }
}
