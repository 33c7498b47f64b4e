/*
 * A plain record whose properties mirror the columns that LoggingInitialiser's database insert
 * fills. Id is not among the inserted columns.
 */
using System;
using System.Data.Common;

namespace MelvaVo.Extensions.Logging
{
    public class LogEntry
    {
        public int Id { get; set; }
        public string Severity { get; set; }
        public DateTime Timestamp { get; set; }
        public string MachineName { get; set; }
        public int ProcessId { get; set; }
        public int ThreadId { get; set; }
        public string Class { get; set; }
        public string Message { get; set; }
        public string Exception { get; set; }
        public string StackTrace { get; set; }

        
    }
}
