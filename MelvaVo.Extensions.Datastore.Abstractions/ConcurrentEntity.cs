/*
 * Gives entity types the byte-array RowVersion that IConcurrentEntity requires.
 */
namespace MelvaVo.Extensions.Datastore.EntityFramework.Abstractions
{
    public class ConcurrentEntity : IConcurrentEntity
    {
        public byte[] RowVersion { get; set; }
    }
}
