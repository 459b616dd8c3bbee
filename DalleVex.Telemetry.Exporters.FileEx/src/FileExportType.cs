namespace DalleVex.Telemetry.Exporters.FileExporter
{
    /// <summary>
    /// Chosen through FileExporterOptions.FileExportType; the exporter constructor throws for any
    /// other value.
    /// </summary>
    public enum FileExportType
    {
        /// <summary>
        /// Stringifies log entries in raw format. C# internal way.
        /// </summary>
        Raw,
        /// <summary>
        /// Stringifies log entries in JSON format.
        /// </summary>
        Json
    }
}
