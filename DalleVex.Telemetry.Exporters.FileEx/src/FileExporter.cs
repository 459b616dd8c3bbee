using System;
using System.IO;
using System.Text;
using OpenTelemetry;

namespace DalleVex.Telemetry.Exporters.FileExporter
{
    /// <summary>
    /// Base of the exporters that append their entries as text to the file named by the options.
    /// </summary>
    public abstract class FileExporter<T> : BaseExporter<T>
        where T : class
    {
        private readonly FileExporterOptions options;

        private readonly object writeLock = new object();

        protected FileExporter(FileExporterOptions options)
        {
            this.options = options ?? new FileExporterOptions();
        }

        /// <summary>
        /// Appends the text to the file (UTF-8), opening and closing it for each call so other
        /// readers see every entry at once; a file that cannot be written fails the export.
        /// </summary>
        protected ExportResult AppendText(string text)
        {
            try
            {
                lock (writeLock)
                {
                    File.AppendAllText(options.FilePath, text, new UTF8Encoding(false));
                }
                return ExportResult.Success;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                return ExportResult.Failure;
            }
        }
    }
}
