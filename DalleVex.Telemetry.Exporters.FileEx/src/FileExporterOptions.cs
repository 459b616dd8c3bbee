namespace DalleVex.Telemetry.Exporters.FileExporter
{
    /// <summary>
    /// Options of a file exporter: the file the entries are appended to and how they are written.
    /// </summary>
    public class FileExporterOptions
    {
        /// <summary>
        /// Path of the file the entries are appended to; it is created on the first export.
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// How log entries are stringified.
        /// </summary>
        public FileExportType FileExportType { get; set; } = FileExportType.Raw;

        /// <summary>
        /// With Json, writes each entry indented over several lines.
        /// </summary>
        public bool PrettyJson { get; set; }
    }
}
