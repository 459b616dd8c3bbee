using System.IO;
using DalleVex.FenmeVio.Reports;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    /// <summary>Shares the user model with the other report tests, one at a time.</summary>
    [Collection(nameof(ReportProject))]
    public class ReportDataExportTests
    {
        [Fact]
        public void TheApiExportsAProjectsReportDataAsText()
        {
            string folder = Path.Combine(Path.GetTempPath(), "report-text-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            SequenceReport report = null;
            try
            {
                var project = ReportProject.Create(folder, created => report = new SequenceReport(created), out _);
                string file = Path.Combine(folder, "report.txt");

                // The API's report of the project hands the export to the program's report: a sheet per result of the run.
                project.Report.ExportText(file);

                string text = File.ReadAllText(file);
                // The level meter's reading in its unit (dBV).
                Assert.Matches(@"Level Meter\r?\nChannel,Level Meter\r?\n,dBV\r?\nCh1,-12\.04(1|0999)", text);
                // A meter the run gave no reading is there too.
                Assert.Contains("Gain Meter", text);
            }
            finally
            {
                report?.Dispose();
                Directory.Delete(folder, true);
            }
        }
    }
}
