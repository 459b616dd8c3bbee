using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Om;
using DalleVex.Om.Csm;
using DalleVex.Om.PpcLib;
using Xunit;

namespace DalleVex.FenmeVio.Reports.Tests
{
    public class ReportExportTests
    {
        const string ProjectName = "Amplifier Check";

        // The report package is a file of the temp folder: each test process keeps its own.
        readonly string dir = Path.Combine(Path.GetTempPath(), "reports-tests-" + System.Guid.NewGuid().ToString("N"));

        public ReportExportTests()
        {
            Directory.CreateDirectory(dir);
            System.Environment.SetEnvironmentVariable("TMPDIR", dir);
        }

        /// <summary>
        /// A level measurement of the project's first signal path, run on the instrument (the
        /// stand-in in demo mode) with its generator at 0.5 V, as the user model's measurement
        /// factory makes it.
        /// </summary>
        static BandpassLevelMeasurement RunMeasurement(out ResultKindBase level)
        {
            System.Environment.SetEnvironmentVariable("FENMEVIO_INSTRUMENT", null);
            OmManager.Initialize(null);
            OmManager.Instance.FinishConnect(new SystemOptions { DeviceOptions = new DeviceOptions { IsDemoMode = true, DemoModel = HwModel.AP2722 } });
            SignalPathKind path = OmManager.Instance.Statebase.SignalPaths[0];
            path.Name.Value = "Signal Path1";
            var context = (BandpassLevelContext)path.Contexts.Create(MeasurementType.BandpassLevel);
            path.Contexts.Add(context);
            level = context.ResultList.AddResultOnInput(0, MeasurementResultType.LevelMeter);
            context.Generator.On.Value = true;
            context.Generator.Ampl.Amplitude[0].Value = 0.5;
            context.Generator.ChannelsEnabled[1].Value = false;
            var measurement = BandpassLevelMeasurement.Create(context);
            context.StartMeasurement(null);
            return measurement;
        }

        /// <summary>
        /// The report data of the project: its signal path's section with the measurement's
        /// settings and results, as the user model's report sections write them.
        /// </summary>
        static string ReportXml(BandpassLevelMeasurement measurement)
        {
            var doc = new XmlProtectedDocument(new XmlDocument());
            XmlElement sequence = doc.CreateElement("Sequence");
            sequence.SetAttribute("Name", ProjectName);
            doc.Document.AppendChild(sequence);
            using (var path = new SignalPathReportSection(measurement.SignalPathName))
            {
                ReportSection section = path.AddMeasurementSection(measurement.SignalPathName, measurement.Name, MeasurementType.BandpassLevel, 1);
                measurement.SerializeReportSettings(section);
                measurement.SerializeReportResults(section, measurement.SequenceResults);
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
            BandpassLevelMeasurement measurement = RunMeasurement(out ResultKindBase levelKind);
            var level = (MeterResult)measurement.ResultCollection[levelKind];
            // The generator's 0.5 V as the instrument measured it, in the result's text.
            Assert.Equal(0.5, level.Values.GetValues(level.Values.Unit)[0], 3);
            string resultValue = level.GetText()[0];
            var definition = new ReportDefinition(OmManager.Instance.Statebase.Report.ReportInfo, ProjectName);
            ReportPackage.Initialize(false);
            ReportPackage.Instance.SaveReportXml(ReportXml(measurement));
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
                    Assert.Contains(resultValue, pdfText);

                    string rtfText = File.ReadAllText(rtf);
                    Assert.StartsWith("{\\rtf1", rtfText);
                    Assert.Contains("Signal Path1 : " + measurement.Name, rtfText);
                    Assert.Contains(resultValue, rtfText);

                    string htmlText = File.ReadAllText(html);
                    Assert.Contains("<title>" + ProjectName + "</title>", htmlText);
                    Assert.Contains(resultValue, htmlText);
                }
            }
            finally
            {
                ReportPackage.Shutdown();
                measurement.Dispose();
                OmManager.Instance.Shutdown();
                Directory.Delete(dir, true);
            }
        }
    }
}
