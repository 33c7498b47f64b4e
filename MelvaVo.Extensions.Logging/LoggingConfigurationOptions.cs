/*
 * Settings read by LoggingInitialiser.Initialise: connection and mail details, and for each level
 * the targets that receive it.
 */
namespace MelvaVo.Extensions.Logging
{
    public class LoggingConfigurationOptions
    {
        public string ServerName { get; set; }
        public string DatabaseConnectionString { get; set; }
        public string EmailRecipients { get; set; }
        public string DomainForMailSender { get; set; }
        /// <summary>
        /// This value is interpolated directly into the INSERT text, so it must be a valid SQL
        /// table name.
        /// </summary>
        public string LoggingTableName { get; set; } = "[dbo].[LogEntries]";
        /// <summary>
        /// Trace defaults to no targets, and every other configurable level defaults to the
        /// database only.
        /// </summary>
        public LevelTargets TraceLevelTargets { get; set; } = LevelTargets.None;
        public LevelTargets InfoLevelTargets { get; set; } = LevelTargets.Database;
        public LevelTargets WarnLevelTargets { get; set; } = LevelTargets.Database;
        public LevelTargets ErrorLevelTargets { get; set; } = LevelTargets.Database;
        public LevelTargets FatalLevelTargets { get; set; } = LevelTargets.Database;
    }
}
