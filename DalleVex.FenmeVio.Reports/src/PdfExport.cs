/*
 * Writes the report's document to a PDF file, putting the given title in the document options,
 * converting metafile images to PNG and using the highest image quality; the exporter is disposed
 * after writing.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Export.Pdf;

namespace DalleVex.FenmeVio.Reports
{
	public static class PdfExport
	{
        public static string FileExtension { get { return ".pdf"; } }

        public static void Export(ActiveReport report, string title, string filePath)
        {
            using (var export = new global::DataDynamics.ActiveReports.Export.Pdf.PdfExport() 
            { 
                ConvertMetaToPng = true, 
                ImageQuality = ImageQuality.Highest 
            })
            {
                export.NeverEmbedFonts = "";
                export.Options.Title = title;
                export.Export(report.Document, filePath);
            }
        }
    }
}
