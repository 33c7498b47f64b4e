/*
 * Builds and installs a global NLog configuration from LoggingConfigurationOptions. Initialise
 * creates a SQL Server database target, wrapped for asynchronous writes, and an email target, and
 * stores both in static fields. It then asks BuildListOfTargets for rules for each configured
 * level. Each rule matches all loggers, but FilterUnwantedLevels restricts it to exactly one
 * level, so a level reaches only the targets named in its own option. The helpers read the static
 * fields, so Initialise must set them first; Debug has no option, so Debug events match no rule.
 */
using NLog;
using NLog.Config;
using NLog.Targets;
using NLog.Targets.Wrappers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvaVo.Extensions.Logging
{
    public static class LoggingInitialiser
    {
        /// <summary>
        /// Every NLog level, used to disable all but one level on each rule; the order of the list
        /// does not matter.
        /// </summary>
        private static List<LogLevel> AllLevels;
        private static DatabaseTarget DatabaseTarget;
        private static AsyncTargetWrapper AsyncDatabaseTarget;
        private static MailTarget EmailTarget;


        public static void Initialise(LoggingConfigurationOptions options)
        {

            AllLevels = new List<LogLevel> { LogLevel.Debug, LogLevel.Error, LogLevel.Fatal, LogLevel.Info, LogLevel.Trace, LogLevel.Warn };


            #region Database Target

            // KeepConnection reuses one open connection across writes. The table name is
            // concatenated into the SQL text, while event values are bound through the parameters
            // added below.
            DatabaseTarget = new DatabaseTarget()
            {
                KeepConnection = true,
                DBProvider = "sqlserver",
                ConnectionString = options.DatabaseConnectionString,
                CommandText = $"INSERT INTO {options.LoggingTableName} " +
                    "([Severity],[Timestamp],[MachineName],[ProcessId],[ThreadId],[Class],[Message],[Exception],[Stacktrace]) " +
                    "VALUES (@severity,@timestamp,@machinename,@processid,@threadid,@class,@message,@exception,@stacktrace)",
            };

            DatabaseTarget.Parameters.Add(new DatabaseParameterInfo()
            {
                Name = "@severity",
                Layout = "${level}"
            });

            DatabaseTarget.Parameters.Add(new DatabaseParameterInfo
            {
                Name = "@timestamp",
                Layout = "${date}"
            });

            DatabaseTarget.Parameters.Add(new DatabaseParameterInfo
            {
                Name = "@machinename",
                Layout = "${machinename}"
            });

            DatabaseTarget.Parameters.Add(new DatabaseParameterInfo
            {
                Name = "@processid",
                Layout = "${processid}"
            });

            DatabaseTarget.Parameters.Add(new DatabaseParameterInfo
            {
                Name = "@threadid",
                Layout = "${threadid}"
            });

            DatabaseTarget.Parameters.Add(new DatabaseParameterInfo
            {
                Name = "@class",
                Layout = "${logger}"
            });

            DatabaseTarget.Parameters.Add(new DatabaseParameterInfo
            {
                Name = "@message",
                Layout = "${message}"
            });

            // This is empty unless the event carries an exception. Otherwise it holds that
            // exception's type, message and method, plus those of up to five inner exceptions.
            DatabaseTarget.Parameters.Add(new DatabaseParameterInfo
            {
                Name = "@exception",
                Layout = "${onexception:${exception:format=type,message,method:maxInnerExceptionLevel=5:innerFormat=shortType,message,method}}"
            });

            // The call-site stack trace, written only for events that carry an exception.
            DatabaseTarget.Parameters.Add(new DatabaseParameterInfo
            {
                Name = "@stacktrace",
                Layout = "${onexception:${stacktrace:format=DetailedFlat}}"
            });


            // async wrapper - used to async insert
            AsyncDatabaseTarget = new AsyncTargetWrapper
            {
                 WrappedTarget = DatabaseTarget,

            };
            #endregion



            #region Email Target
            // The subject pads or truncates the message to exactly 200 characters, left-aligned
            // because the padding is negative. From is rendered per event as the machine name at
            // the configured domain. SMTP settings come from the System.Net mail configuration.
            EmailTarget = new MailTarget()
            {
                Subject = "${level} - ${machinename} - ${pad:padding=-200:fixedLength=true:inner=${message}}",
                Layout = "Location:${newline}${logger}${newline}${newline}Message:${newline}${message}" +
                         "${newline}${newline}Exception:${newline}${exception:format=ToString,StackTrace:maxInnerExceptionLevel=99:innerFormat=shortType,message,method}" +
                         "${newline}${newline}Stacktrace:${newline}${stacktrace}" +
                         "${newline}---",

                To = options.EmailRecipients,
                From = $"${{machinename}}@{options.DomainForMailSender}",
                UseSystemNetMailSettings = true,

            };

            #endregion

            //fill out the config
            var Configuration = new LoggingConfiguration();

            Configuration.AddTarget("errorEmail", EmailTarget);
            Configuration.AddTarget("database", AsyncDatabaseTarget);


            // A level whose option is None adds no rules, so its events are written nowhere.
            BuildListOfTargets(LogLevel.Trace, options.TraceLevelTargets).ForEach(r => Configuration.LoggingRules.Add(r));
            BuildListOfTargets(LogLevel.Info, options.InfoLevelTargets).ForEach(r => Configuration.LoggingRules.Add(r));
            BuildListOfTargets(LogLevel.Warn, options.WarnLevelTargets).ForEach(r => Configuration.LoggingRules.Add(r));
            BuildListOfTargets(LogLevel.Error, options.ErrorLevelTargets).ForEach(r => Configuration.LoggingRules.Add(r));
            BuildListOfTargets(LogLevel.Fatal, options.FatalLevelTargets).ForEach(r => Configuration.LoggingRules.Add(r));


            // Assigning the configuration replaces any previous one and applies to all loggers.
            LogManager.Configuration = Configuration;
            // Failures inside targets are thrown to the caller instead of being swallowed.
            LogManager.ThrowExceptions = true; // i.e if log writing fails
            
        }

        /// <summary>
        /// Returns one rule per flag set in targets, database first and then email. For example,
        /// Error with Database|Email gives two rules, each enabled only for Error, while None gives
        /// an empty list.
        /// </summary>
        private static List<LoggingRule> BuildListOfTargets(LogLevel level, LevelTargets targets)
        {
            var rules = new List<LoggingRule>();

            if (targets.HasFlag(LevelTargets.Database))
            {
                // A rule built with a minimum level enables that level and every level above it,
                // so the next line narrows it.
                var rule = new LoggingRule("*", level, AsyncDatabaseTarget);
                FilterUnwantedLevels(ref rule, level);
                rules.Add(rule);

            }

            if (targets.HasFlag(LevelTargets.Email))
            {

                var rule = new LoggingRule("*", level, EmailTarget);
                FilterUnwantedLevels(ref rule, level);
                rules.Add(rule);

            }

            return rules;
        }

        /// <summary>
        /// Turns a minimum-level rule into a single-level one. For Warn, it disables Debug, Error,
        /// Fatal, Info and Trace, leaving only Warn enabled.
        /// </summary>
        private static void FilterUnwantedLevels(ref LoggingRule rule, LogLevel level)
        {
            foreach (var other in AllLevels.Where(l => l != level))
            {
                rule.DisableLoggingForLevel(other);
            }

        }
    }
}
