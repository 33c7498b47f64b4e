/*
 * Contract for entities that expose a settable byte-array RowVersion.
 */
namespace MelvaVo.Extensions.Datastore.EntityFramework.Abstractions
{
    public interface IConcurrentEntity
    {
        byte[] RowVersion { get; set; }

    }
}
