/*
 * Writes the report's generated document to an HTML file at the given path, with the given page
 * title; the library exporter is disposed once the write finishes.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Export.Html;

namespace DalleVex.FenmeVio.Reports
{
    public static class HtmlExport
	{
        public static string FileExtension { get { return ".html"; } }
        
        public static void Export(ActiveReport report, string title, string filePath)
		{
            using (var export = new global::DataDynamics.ActiveReports.Export.Html.HtmlExport())
            {
                export.Title = title;
                export.Export(report.Document, filePath);
            }
        }
    }
}
