/*
 * Seal batch limits: minimum batch size and maximum latency in hours.
 */
namespace JallaTor.Domain.Options
{
    public class SealBatchOptions
    {
        public int MinimumBatchSize { get; set; }

        public int MaximumBatchLatencyInHours { get; set; }
    }
}
