using System.IO;
using System.Xml;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Reports;
using DocumentFormat.OpenXml.Packaging;
using ReportDefinition = DalleVex.FenmeVio.UserModel.Reports.ReportDefinition;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    public class WordExportTests
    {
        const string ProjectName = "Amplifier Check";
        const string ResultValue = "1.234 Vrms";

        /// <summary>
        /// The report data of a project: its title, and a signal path with a measurement holding
        /// one meter result, as the user model's report sections write them.
        /// </summary>
        static XmlDocument ReportData()
        {
            var doc = new XmlProtectedDocument(new XmlDocument());
            XmlElement sequence = doc.CreateElement("Sequence");
            doc.Document.AppendChild(sequence);
            using (var title = new TitleReportSection(ProjectName, ""))
            {
                XmlElement node = doc.CreateElement(title.SectionTagName);
                node.SetAttribute("Element", title.SectionTagName);
                sequence.AppendChild(node);
                title.SerializeReportData(doc, false, ReportContents.All, node);
            }
            using (var path = new SignalPathReportSection("Signal Path1"))
            {
                ReportSection measurement = path.AddMeasurementSection("Signal Path1", "Level and Gain", null, 1);
                var meter = new ReportSection.MeterResult(1, "RMS Level", MeasurementResultType.TotalRmsLevelMeter, "RmsLevel", 1, LimitEvalType.None, "");
                meter.Add(ReportLabel.AcLevel, "Ch1", ResultValue, UserModelImageDescriptor.None);
                measurement.AddResult(meter);
                XmlElement node = doc.CreateElement(path.SectionTagName);
                sequence.AppendChild(node);
                path.SerializeReportData(doc, true, ReportContents.All, node);
            }
            return doc.Document;
        }

        [Fact]
        public void AProjectsReportExportsToWord()
        {
            string file = Path.Combine(Path.GetTempPath(), "report-" + System.Guid.NewGuid().ToString("N") + WordExport.FileExtension);
            var options = new ReportDefinition(new ReportInfoKind(), ProjectName).GetRenderingOptions();
            try
            {
                WordExport.Export(ReportData(), options, null, file);

                using (var word = WordprocessingDocument.Open(file, false))
                {
                    string text = word.MainDocumentPart.Document.Body.InnerText;
                    Assert.Contains(ProjectName, text);
                    Assert.Contains(ResultValue, text);
                    Assert.DoesNotContain("[", text);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
