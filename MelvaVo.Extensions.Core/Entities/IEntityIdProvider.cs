namespace MelvaVo.Extensions.Core.Entities
{
    /// <summary>
    /// Provides a universal entity ID accessor.
    /// </summary>
    public interface IEntityIdProvider
    {
        /// <summary>
        /// Gets the database record ID.
        /// </summary>
        /// <returns>Integer database ID.</returns>
        int GetId();
    }
}
