using Microsoft.Extensions.Logging;
using OpenTelemetry.Logs;

namespace DalleVex.Telemetry.Exporters.FileExporter
{
    // Stands in for OpenTelemetry's LogRecordSeverity and LogRecord.Severity/SeverityText, which every
    // served OpenTelemetry version (1.8.1 to 1.21.0) keeps internal; both are taken from the public
    // LogRecord.LogLevel the way the OpenTelemetry logger sets them.

    /// <summary>
    /// Severity of a log record: four steps for each level.
    /// </summary>
    public enum LogRecordSeverity
    {
        Unspecified = 0,
        Trace = 1, Trace2 = 2, Trace3 = 3, Trace4 = 4,
        Debug = 5, Debug2 = 6, Debug3 = 7, Debug4 = 8,
        Information = 9, Information2 = 10, Information3 = 11, Information4 = 12,
        Warning = 13, Warning2 = 14, Warning3 = 15, Warning4 = 16,
        Error = 17, Error2 = 18, Error3 = 19, Error4 = 20,
        Fatal = 21, Fatal2 = 22, Fatal3 = 23, Fatal4 = 24
    }

    public static class LogRecordSeverityExtensions
    {
        extension(LogRecord logRecord)
        {
            /// <summary>
            /// The first step of the record's level; null for LogLevel.None.
            /// </summary>
            public LogRecordSeverity? Severity => logRecord.LogLevel switch
            {
                LogLevel.Trace => LogRecordSeverity.Trace,
                LogLevel.Debug => LogRecordSeverity.Debug,
                LogLevel.Information => LogRecordSeverity.Information,
                LogLevel.Warning => LogRecordSeverity.Warning,
                LogLevel.Error => LogRecordSeverity.Error,
                LogLevel.Critical => LogRecordSeverity.Fatal,
                _ => null
            };

            /// <summary>
            /// The name of the record's level (Trace ... Critical); null for LogLevel.None.
            /// </summary>
            public string SeverityText => logRecord.LogLevel == LogLevel.None ? null : logRecord.LogLevel.ToString();
        }
    }
}
