/*
 * Pairs the stored and client versions of one conflicting entity.
 */
namespace MelvaVo.Extensions.Core.ServiceCalls
{
    public class ConcurrencyConflict<T>
    {
        public T DatabaseVersion { get; set; }

        public T ClientVersion { get; set; }
    }
}
