/*
 * Flags choosing the destinations, database and/or email, for one log level.
 */
using System;

namespace MelvaVo.Extensions.Logging
{
    [Flags]
    public enum LevelTargets
    {
        None,
        Database,
        Email


    }
}
