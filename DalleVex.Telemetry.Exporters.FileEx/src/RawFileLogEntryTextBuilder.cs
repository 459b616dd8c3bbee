/*
 * Formats each log record as one plain-text line: a five-character level label, the category, the
 * event id in brackets, the local round-trip timestamp and the message.
 */
using OpenTelemetry.Logs;
using System.Globalization;
using System.Text;

namespace DalleVex.Telemetry.Exporters.FileExporter
{
    /// <summary>
    /// Stringifies log entries in raw format. C# internal way.
    /// </summary>
    public class RawFileLogEntryTextBuilder : IFileLogEntryTextBuilder
    {
        /// <inheritdoc/>
        public void BuildEntryText(StringBuilder builder, LogRecord logRecord)
        {
            // All four sub-levels of a severity map to the same label, and shorter labels are
            // padded with a trailing space to five characters so the text after the colon lines
            // up; for example, Warning3 gives "Warn : ". Values outside the enum give "?????".
            var logLevel = logRecord.Severity switch
            {
                LogRecordSeverity.Trace => "Trace",
                LogRecordSeverity.Trace2 => "Trace",
                LogRecordSeverity.Trace3 => "Trace",
                LogRecordSeverity.Trace4 => "Trace",
                LogRecordSeverity.Debug => "Debug",
                LogRecordSeverity.Debug2 => "Debug",
                LogRecordSeverity.Debug3 => "Debug",
                LogRecordSeverity.Debug4 => "Debug",
                LogRecordSeverity.Information => "Info ",
                LogRecordSeverity.Information2 => "Info ",
                LogRecordSeverity.Information3 => "Info ",
                LogRecordSeverity.Information4 => "Info ",
                LogRecordSeverity.Warning => "Warn ",
                LogRecordSeverity.Warning2 => "Warn ",
                LogRecordSeverity.Warning3 => "Warn ",
                LogRecordSeverity.Warning4 => "Warn ",
                LogRecordSeverity.Error => "Error",
                LogRecordSeverity.Error2 => "Error",
                LogRecordSeverity.Error3 => "Error",
                LogRecordSeverity.Error4 => "Error",
                LogRecordSeverity.Fatal => "Crit ",
                LogRecordSeverity.Fatal2 => "Crit ",
                LogRecordSeverity.Fatal3 => "Crit ",
                LogRecordSeverity.Fatal4 => "Crit ",
                LogRecordSeverity.Unspecified => "None ",
                _ => "?????"
            };

            var categoryName = logRecord.CategoryName;
            var eventId = logRecord.EventId;
            var timestamp = logRecord.Timestamp.ToLocalTime().ToString("o", CultureInfo.InvariantCulture);
            // Falls back to Body when there is no formatted message; if both are null, the message
            // part of the line is empty.
            var message = logRecord.FormattedMessage ?? logRecord.Body;

            // A null category prints as "Unknown", and AppendLine ends each entry so consecutive
            // records stay one per line.
            builder.AppendLine($"{logLevel}: {categoryName ?? "Unknown"} [{eventId}] @ {timestamp} {message}");
        }
    }
}
