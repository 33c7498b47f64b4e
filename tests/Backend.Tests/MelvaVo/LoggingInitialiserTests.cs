/*
 * Verifies that LoggingInitialiser.Initialise turns LoggingConfigurationOptions into an NLog
 * configuration: which targets each level reaches, and how the database and mail targets are set
 * up. Both tests read the global LogManager.Configuration, so each calls Initialise itself rather
 * than relying on the other having run.
 */
using MelvaVo.Extensions.Logging;
using NLog;
using NLog.Layouts;
using NLog.Targets;
using NLog.Targets.Wrappers;
using Xunit;

namespace Backend.Tests.MelvaVo;

public class LoggingInitialiserTests
{
    /// <summary>
    /// Each level names its targets as flags. Error and Fatal combine database and email, and Trace
    /// uses None.
    /// </summary>
    private static LoggingConfigurationOptions Options() => new LoggingConfigurationOptions
    {
        DatabaseConnectionString = "Server=localhost;Database=Logs",
        EmailRecipients = "ops@example.com",
        DomainForMailSender = "example.com",
        LoggingTableName = "[log].[Entries]",
        TraceLevelTargets = LevelTargets.None,
        InfoLevelTargets = LevelTargets.Database,
        WarnLevelTargets = LevelTargets.Email,
        ErrorLevelTargets = LevelTargets.Database | LevelTargets.Email,
        FatalLevelTargets = LevelTargets.Database | LevelTargets.Email
    };

    /// <summary>
    /// Collects the target type names of every rule enabled for the level, so an empty result means
    /// that level goes nowhere.
    /// </summary>
    private static IEnumerable<string> TargetsFor(LogLevel level) =>
        LogManager.Configuration.LoggingRules.Where(r => r.IsLoggingEnabledForLevel(level)).SelectMany(r => r.Targets).Select(t => t.GetType().Name);

    [Fact]
    public void Initialise_routes_each_level_to_the_targets_its_options_name()
    {
        LoggingInitialiser.Initialise(Options());

        Assert.Empty(TargetsFor(LogLevel.Trace));
        // Debug has no option of its own and gets no targets.
        Assert.Empty(TargetsFor(LogLevel.Debug));
        // The database target comes wrapped in AsyncTargetWrapper, while the mail target is
        // attached directly.
        Assert.Equal(new[] { "AsyncTargetWrapper" }, TargetsFor(LogLevel.Info));
        Assert.Equal(new[] { "MailTarget" }, TargetsFor(LogLevel.Warn));
        Assert.Equal(new[] { "AsyncTargetWrapper", "MailTarget" }, TargetsFor(LogLevel.Error));
        Assert.Equal(new[] { "AsyncTargetWrapper", "MailTarget" }, TargetsFor(LogLevel.Fatal));
        // Each rule covers a single level.
        Assert.All(LogManager.Configuration.LoggingRules, r => Assert.Single(r.Levels));
    }

    [Fact]
    public void Initialise_builds_the_insert_and_the_mail_sender_from_the_options()
    {
        LoggingInitialiser.Initialise(Options());

        var database = LogManager.Configuration.LoggingRules.SelectMany(r => r.Targets).OfType<AsyncTargetWrapper>().Select(t => (DatabaseTarget)t.WrappedTarget).First();
        var mail = LogManager.Configuration.FindTargetByName<MailTarget>("errorEmail");
        var nothing = LogEventInfo.CreateNullEvent();

        Assert.StartsWith("INSERT INTO [log].[Entries] ([Severity],", ((SimpleLayout)database.CommandText).Text);
        Assert.Equal("Server=localhost;Database=Logs", database.ConnectionString.Render(nothing));
        Assert.Equal(9, database.Parameters.Count);
        // The sender is the machine name at the configured mail domain.
        Assert.Equal($"{Environment.MachineName}@example.com", mail.From.Render(nothing));
        Assert.Equal("ops@example.com", mail.To.Render(nothing));
    }
}
