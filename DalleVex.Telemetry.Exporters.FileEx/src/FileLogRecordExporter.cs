/*
 * Turns each batch of OpenTelemetry log records into text and passes it to the base file
 * exporter's AppendText, using a Raw or JSON entry builder chosen once from the options. Export
 * builds one string per batch. Dispose records that it ran and where; after that, Export returns
 * Failure, and the first such call also appends a one-time warning with the current and disposing
 * stack traces.
 */
using OpenTelemetry;
using OpenTelemetry.Logs;
using System;
using System.Text;

namespace DalleVex.Telemetry.Exporters.FileExporter
{
    public class FileLogRecordExporter : FileExporter<LogRecord>
    {
        private readonly IFileLogEntryTextBuilder logEntryTextBuilder;

        /// <summary>
        /// Guards only the one-time warning flag, so concurrent Export calls after disposal write
        /// the warning once.
        /// </summary>
        private readonly object disposeLock;

        private bool disposed;

        private string disposedStackTrace;

        private bool disposeMessageSent;

        public FileLogRecordExporter(FileExporterOptions options) : base(options)
        {
            disposed = false;
            disposedStackTrace = null;
            disposeMessageSent = false;
            disposeLock = new object();

            // An undefined enum value, such as a cast integer, fails at construction rather than
            // at the first export.
            logEntryTextBuilder = options.FileExportType switch
            {
                FileExportType.Raw => new RawFileLogEntryTextBuilder(),
                FileExportType.Json => new JsonFileLogEntryTextBuilder(options.PrettyJson),
                _ => throw new ArgumentOutOfRangeException()
            };
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            // Only the first Dispose captures its stack trace, so repeated disposals keep pointing
            // at the first caller.
            if (!disposed)
            {
                disposed = true;
                disposedStackTrace = Environment.StackTrace;
            }

            base.Dispose(disposing);
        }

        /// <inheritdoc/>
        public override ExportResult Export(in Batch<LogRecord> batch)
        {
            if (disposed)
            {
                this.SendDisposeMessageOnce();
                return ExportResult.Failure;
            }

            // Entries from every record go into one builder; an empty batch still calls
            // AppendText, with an empty string.
            StringBuilder entryTextBuilder = new StringBuilder();
            foreach (var logRecord in batch)
            {
                logEntryTextBuilder.BuildEntryText(entryTextBuilder, logRecord);
            }

            return AppendText(entryTextBuilder.ToString());
        }

        private void SendDisposeMessageOnce()
        {
            // The unlocked check skips the lock on later calls; the second check inside the lock
            // stops two threads that both passed the first check from both writing the warning.
            if (!this.disposeMessageSent)
            {
                lock (this.disposeLock)
                {
                    if (this.disposeMessageSent)
                    {
                        return;
                    }

                    this.disposeMessageSent = true;
                }

                var entryTextBuilder = new StringBuilder();

                const string warningMessage = "The console exporter is still being invoked after it has been disposed. This could be due to the application's incorrect lifecycle management of the LoggerFactory/OpenTelemetry .NET SDK.";
                entryTextBuilder.AppendLine(warningMessage);
                entryTextBuilder.AppendLine(Environment.StackTrace);
                entryTextBuilder.AppendLine(Environment.NewLine + "Dispose was called on the following stack trace:");
                entryTextBuilder.AppendLine(this.disposedStackTrace ?? "Somehow we failed to get the dispose stacktrace");

                AppendText(entryTextBuilder.ToString());
            }
        }
    }
}
