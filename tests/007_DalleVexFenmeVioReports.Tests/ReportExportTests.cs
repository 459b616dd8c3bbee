using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Reports;
using Xunit;

namespace DalleVex.FenmeVio.Reports.Tests
{
    public class ReportExportTests
    {
        const string ProjectName = "Amplifier Check";
        const string ResultValue = "1.234 Vrms";

        // The report package is a file of the temp folder: each test process keeps its own.
        readonly string dir = Path.Combine(Path.GetTempPath(), "reports-tests-" + System.Guid.NewGuid().ToString("N"));

        public ReportExportTests()
        {
            Directory.CreateDirectory(dir);
            System.Environment.SetEnvironmentVariable("TMPDIR", dir);
        }

        /// <summary>
        /// The report data of a project whose signal path has a measurement with one meter
        /// result, as the user model's report sections write it.
        /// </summary>
        static string ReportXml()
        {
            var doc = new XmlProtectedDocument(new XmlDocument());
            XmlElement sequence = doc.CreateElement("Sequence");
            sequence.SetAttribute("Name", ProjectName);
            doc.Document.AppendChild(sequence);
            using (var path = new SignalPathReportSection("Signal Path1"))
            {
                ReportSection measurement = path.AddMeasurementSection("Signal Path1", "Level and Gain", null, 1);
                var meter = new ReportSection.MeterResult(1, "RMS Level", MeasurementResultType.TotalRmsLevelMeter, "RmsLevel", 1, LimitEvalType.None, "");
                meter.Add(ReportLabel.AcLevel, "Ch1", ResultValue, UserModelImageDescriptor.None);
                measurement.AddResult(meter);
                XmlElement node = doc.CreateElement(path.SectionTagName);
                sequence.AppendChild(node);
                path.SerializeReportData(doc, false, ReportContents.All, node);
            }
            return doc.Document.OuterXml;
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
            var definition = new ReportDefinition(new ReportInfoKind(), ProjectName);
            ReportPackage.Initialize(false);
            ReportPackage.Instance.SaveReportXml(ReportXml());
            ReportPackage.Instance.SaveReportOptions(definition.GetRenderingOptions());
            try
            {
                using (var report = new ActiveReportWrapper(ReportPackage.Instance.GetReportOptions()))
                {
                    report.Run();
                    Assert.Equal(ProjectName, report.Title);
                    Assert.True(report.ActiveReportObject.Document.Pages.Count > 0);

                    string pdf = Path.Combine(dir, "report" + PdfExport.FileExtension);
                    string rtf = Path.Combine(dir, "report" + RtfExport.FileExtension);
                    string html = Path.Combine(dir, "report" + HtmlExport.FileExtension);
                    PdfExport.Export(report.ActiveReportObject, report.Title, pdf);
                    RtfExport.Export(report.ActiveReportObject, rtf);
                    HtmlExport.Export(report.ActiveReportObject, report.Title, html);

                    string pdfText = PdfText(pdf);
                    Assert.StartsWith("%PDF", pdfText);
                    Assert.Contains(ProjectName, pdfText);
                    Assert.Contains(ResultValue, pdfText);

                    string rtfText = File.ReadAllText(rtf);
                    Assert.StartsWith("{\\rtf1", rtfText);
                    Assert.Contains("Signal Path1 : Level and Gain", rtfText);
                    Assert.Contains(ResultValue, rtfText);

                    string htmlText = File.ReadAllText(html);
                    Assert.Contains("<title>" + ProjectName + "</title>", htmlText);
                    Assert.Contains(ResultValue, htmlText);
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
