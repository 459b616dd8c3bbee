using System.IO;
using System.Threading;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Reports;
using Xunit;

namespace DalleVex.FenmeVio.ReportViewer.Tests
{
    public class ReportViewerFormTests
    {
        // The report package is a file of the temp folder: each test process keeps its own.
        readonly string dir = Path.Combine(Path.GetTempPath(), "reports-viewer-" + System.Guid.NewGuid().ToString("N"));

        public ReportViewerFormTests()
        {
            Directory.CreateDirectory(dir);
            System.Environment.SetEnvironmentVariable("TMPDIR", dir);
        }

        /// <summary>
        /// The program writes the report's data and options into the report package; the viewer
        /// process (started with the package read-only) runs that report when told to, shows it in
        /// its viewer and exports it.
        /// </summary>
        [Fact]
        public void TheViewerRunsTheReportOfThePackageAndExportsIt()
        {
            ReportPackage.Initialize(false);
            ReportPackage.Instance.SaveReportXml(
                "<Sequence><SignalPath Name='Signal Path1' FieldName='Signal Path1'>" +
                "<Measurement Name='Signal Path1 : Level and Gain' FieldName='Level and Gain'><Results>" +
                "<Result Name='RMS Level' TimeStamp='' FieldName='RmsLevel'><Readings ColumnHeader1='Channel'>" +
                "<MeterReading FieldName='AcLevel' Name='Ch1'><Reading Value='1.234 Vrms'/></MeterReading>" +
                "</Readings></Result></Results></Measurement></SignalPath></Sequence>");
            ReportPackage.Instance.SaveReportOptions(new ReportRenderOptions { title = "Amplifier Check", marginLeft = 1, marginRight = 1, marginTop = 1, marginBottom = 1, GraphWidth = 6.5, GraphHeight = 4.875 });
            ReportPackage.ClosePackage();
            string html = Path.Combine(dir, "report" + HtmlExport.FileExtension);
            try
            {
                using (var mutex = new Mutex())
                using (var form = new ReportViewerForm(mutex))
                {
                    IReportProcess viewer = form;
                    Assert.False(viewer.ReportEnabled);

                    viewer.RunReport(false);
                    Assert.True(viewer.ReportEnabled);
                    viewer.ExportHtml(html);
                    string text = File.ReadAllText(html);
                    Assert.Contains("<title>Amplifier Check</title>", text);
                    Assert.Contains("1.234 Vrms", text);

                    viewer.Reset();
                    Assert.False(viewer.ReportEnabled);
                }
            }
            finally
            {
                ReportPackage.Shutdown();
                Directory.Delete(dir, true);
            }
        }
    }
}
