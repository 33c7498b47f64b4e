namespace MelvaVo.Extensions.Core.ServiceCalls
{
    /// <summary>
    /// Describes the nature of a concurrency conflict.
    /// </summary>
    public enum ConcurrencyConflictType
    {
        /// <summary>
        /// Indicates no conflict took place and the save was successful.
        /// </summary>
        None,

        /// <summary>
        /// Indicates the record being affected has been deleted.
        /// </summary>
        EntityDeleted,

        /// <summary>
        /// Indicates the record being affected has been modified between being queried and being submitted for update.
        /// </summary>
        EntityModified
    }
}
