using System.IO;
using DalleVex.FenmeVio.Reports;
using DocumentFormat.OpenXml.Packaging;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    [Collection(nameof(ReportProject))]
    public class WordExportTests
    {
        [Fact]
        public void AProjectsReportExportsToWord()
        {
            string folder = Path.Combine(Path.GetTempPath(), "report-word-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            SequenceReport report = null;
            try
            {
                // The report is made with the project, as the program opens one; the project is named when saved.
                var project = ReportProject.Create(folder, created => report = new SequenceReport(created), out string resultValue);
                Assert.True(report.HasMeasurementResults);
                Assert.Equal(ReportProject.LevelReading, resultValue);
                string file = Path.Combine(folder, "report" + WordExport.FileExtension);

                // Through the API, which hands the custom (Word layout) export to the program's report.
                project.Report.ExportCustom(file, DalleVex.API.ReportUpdateBehavior.ExportAsSeparateReports);

                using (var word = WordprocessingDocument.Open(file, false))
                {
                    string text = word.MainDocumentPart.Document.Body.InnerText;
                    Assert.Contains(ReportProject.Name, text);
                    Assert.Contains(resultValue, text);
                }
            }
            finally
            {
                report?.Dispose();
                Directory.Delete(folder, true);
            }
        }
    }
}
