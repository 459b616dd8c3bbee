using System.Text;
using OpenTelemetry.Logs;

namespace DalleVex.Telemetry.Exporters.FileExporter
{
    /// <summary>
    /// Provides methods to stringify logs entries to export into file exporter
    /// </summary>
    public interface IFileLogEntryTextBuilder
    {
        /// <summary>
        /// Stringifies log record, appends into string builder.
        /// </summary>
        /// <param name="builder">String builder to add stringified log entry to.</param>
        /// <param name="logRecord">Record to stringify.</param>
        void BuildEntryText(StringBuilder builder, LogRecord logRecord);
    }
}
