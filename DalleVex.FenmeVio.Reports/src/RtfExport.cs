/*
 * Writes the report's document to an RTF file at the given path, with no title option, disposing
 * the exporter once the write finishes.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Export.Rtf;

namespace DalleVex.FenmeVio.Reports
{
	public static class RtfExport
	{
        public static string FileExtension { get { return ".rtf"; } }

        public static void Export(ActiveReport report, string filePath)
        {
            using (var export = new global::DataDynamics.ActiveReports.Export.Rtf.RtfExport())
            {
                export.Export(report.Document, filePath);
            }
        }
    }
}
