/*
 * Contract for a disposable datastore that exposes sets of audit and log entries and an
 * asynchronous commit taking a username.
 */
using MelvaVo.Extensions.Core.ServiceCalls;
using MelvaVo.Extensions.Logging;
using Microsoft.EntityFrameworkCore;
using System;
using System.Threading.Tasks;

namespace MelvaVo.Extensions.Datastore.EntityFramework.Abstractions
{
    public interface IBaseDatastore : IDisposable
    {
        Task<CommitResult> CommitAsync(string username);

        DbSet<AuditEntry> AuditEntries { get; set; }
        DbSet<LogEntry> LogEntries { get; set; }
    }
}
