/*
 * Holds the immutable store mode setting as a string.
 */
namespace JallaTor.Domain.Options
{
    public class GatewaysOptions
    {
        public string ImmutableStoreMode { get; set; }
    }
}
