using System.IO;
using System.Linq;
using System.IO.Compression;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using DalleVex.FenmeVio.Tests;
using DalleVex.FenmeVio.UserModel.Reports;
using Xunit;

namespace DalleVex.FenmeVio.Reports.Tests
{
    public class ReportExportTests
    {
        // The report package is a file of the temp folder: each test process keeps its own.
        readonly string dir = Path.Combine(Path.GetTempPath(), "reports-tests-" + System.Guid.NewGuid().ToString("N"));

        public ReportExportTests()
        {
            Directory.CreateDirectory(dir);
            System.Environment.SetEnvironmentVariable("TMPDIR", dir);
        }

        /// <summary>
        /// The PDF file's text with its deflated streams (the pages' content) inflated.
        /// </summary>
        static string PdfText(string path)
        {
            Encoding latin1 = Encoding.GetEncoding(28591);
            byte[] bytes = File.ReadAllBytes(path);
            string raw = latin1.GetString(bytes);
            var text = new StringBuilder(raw);
            for (int at = raw.IndexOf("stream"); at >= 0; at = raw.IndexOf("stream", at))
            {
                int start = raw.IndexOf('\n', at) + 1;
                int end = raw.IndexOf("endstream", start);
                if (end < 0)
                    break;
                // Skips the two bytes of the zlib header; what inflates before an error is kept.
                var content = new MemoryStream();
                try
                {
                    using (var inflated = new DeflateStream(new MemoryStream(bytes, start + 2, end - start - 2), CompressionMode.Decompress))
                        inflated.CopyTo(content);
                }
                catch (IOException)
                {
                }
                catch (InvalidDataException)
                {
                }
                text.Append(latin1.GetString(content.ToArray()));
                at = end + "endstream".Length;
            }
            return text.ToString();
        }

        [Fact]
        public void AProjectsReportExportsToPdfRtfAndHtml()
        {
            SequenceReport report = null;
            try
            {
                // The report of a project with a measurement run, as the program makes it; the project is named when saved.
                var project = ReportProject.Create(dir, created => report = new SequenceReport(created), out string resultValue);
                Assert.Equal(ReportProject.LevelReading, resultValue);
                var path = project.GetActiveSignalPath();
                string measurementHeader = path.Name + " : " + path.MeasurementContextItems.Last().Name;
                // What the report's run hands the viewer process through the report package, which lays it out there.
                ReportRenderOptions options = report.GetRenderingOptions(true);
                ReportPackage.Instance.SaveReportXml(report.GetReportXmlDocument(options, true, new XmlDocument()).OuterXml);
                ReportPackage.Instance.SaveReportOptions(options);
                using (var laidOut = new ActiveReportWrapper(ReportPackage.Instance.GetReportOptions()))
                {
                    laidOut.Run();
                    Assert.Equal(ReportProject.Name, laidOut.Title);
                    Assert.True(laidOut.ActiveReportObject.Document.Pages.Count > 0);

                    string pdf = Path.Combine(dir, "report" + PdfExport.FileExtension);
                    string rtf = Path.Combine(dir, "report" + RtfExport.FileExtension);
                    string html = Path.Combine(dir, "report" + HtmlExport.FileExtension);
                    PdfExport.Export(laidOut.ActiveReportObject, laidOut.Title, pdf);
                    RtfExport.Export(laidOut.ActiveReportObject, rtf);
                    HtmlExport.Export(laidOut.ActiveReportObject, laidOut.Title, html);

                    string pdfText = PdfText(pdf);
                    Assert.StartsWith("%PDF", pdfText);
                    Assert.Contains(ReportProject.Name, pdfText);
                    Assert.Contains(resultValue, pdfText);

                    string rtfText = File.ReadAllText(rtf);
                    Assert.StartsWith("{\\rtf1", rtfText);
                    // RTF has no document title: the title stands only in the banner picture of the page header.
                    Assert.Contains("\\pict", rtfText);
                    Assert.Contains(measurementHeader, rtfText);
                    Assert.Contains(resultValue, rtfText);

                    string htmlText = File.ReadAllText(html);
                    Assert.Contains("<title>" + ReportProject.Name + "</title>", htmlText);
                    Assert.Contains(resultValue, htmlText);
                }
            }
            finally
            {
                report?.Dispose();
                ReportPackage.Shutdown();
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// A viewer left without a report (as the viewer process resets it) and asked to print: no
        /// dialog opens, and the host hears that the print dialog closed.
        /// </summary>
        [Fact]
        public void PrintingAViewerWithoutAReportClosesThePrintDialogAtOnce()
        {
            using (var viewer = new ReportViewer())
            {
                viewer.InitializeReport(null, false);
                bool closed = false;
                viewer.PrintDialogClosed += (sender, e) => closed = true;
                viewer.ShowPrintDialog();
                Assert.True(closed);
            }
        }

        /// <summary>
        /// Meter readings without limits, under column headers: each row's value takes its own column
        /// and both limit columns (an inch each), the second row as much as the first.
        /// </summary>
        [Fact]
        public void ReadingsWithoutLimitsTakeTheSameWidthOnEveryRow()
        {
            try
            {
                ReportPackage.Initialize(false);
                ReportPackage.Instance.SaveReportXml(
                    "<Sequence><SignalPath Name='Signal Path1' FieldName='Signal Path1'>" +
                    "<Measurement Name='Signal Path1 : Level and Gain' FieldName='Level and Gain'><Results>" +
                    "<Result Name='RMS Level' TimeStamp='' FieldName='RmsLevel'>" +
                    "<Readings ColumnHeader1='Channel' ColumnHeader2='Lower Limit' ColumnHeader3='Value' ColumnHeader4='Upper Limit'>" +
                    "<MeterReading FieldName='AcLevel' Name='Ch1'><Reading Value='1.234 Vrms'/></MeterReading>" +
                    "<MeterReading FieldName='AcLevel' Name='Ch2'><Reading Value='2.345 Vrms'/></MeterReading>" +
                    "</Readings></Result></Results></Measurement></SignalPath></Sequence>");
                ReportPackage.Instance.SaveReportOptions(new ReportRenderOptions { title = "Amplifier Check", marginLeft = 1, marginRight = 1, marginTop = 1, marginBottom = 1, GraphWidth = 6.5, GraphHeight = 4.875 });
                using (var laidOut = new ActiveReportWrapper(ReportPackage.Instance.GetReportOptions()))
                {
                    laidOut.Run();
                    string html = Path.Combine(dir, "report" + HtmlExport.FileExtension);
                    HtmlExport.Export(laidOut.ActiveReportObject, laidOut.Title, html);
                    string text = File.ReadAllText(html);
                    float Width(string value) => float.Parse(Regex.Match(text,
                        "width:([0-9.]+)in;[^\"]*\"><span>" + Regex.Escape(value) + "</span>").Groups[1].Value, CultureInfo.InvariantCulture);
                    Assert.Equal(3f, Width("1.234 Vrms"), 3);
                    Assert.Equal(3f, Width("2.345 Vrms"), 3);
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
