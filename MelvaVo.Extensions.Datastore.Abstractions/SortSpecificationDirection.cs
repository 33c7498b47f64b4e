/*
 * Sort directions; Unknown comes first, so it is the default value.
 */
namespace MelvaVo.Extensions.Datastore.EntityFramework.Abstractions
{
    public enum SortSpecificationDirection
    {
        Unknown,
        Ascending,
        Descending
    }
}
