/*
 * Builds reports from run measurements and checks their XML, with results located by XPath on the
 * Result name and the Ch1 meter reading. One test adds a second Level Meter with a failing upper
 * limit to a measurement and checks that each meter reports its own reading and unit. The other
 * two run the signal path setup item, with a checked Level Meter, and read its reading from the
 * setup's section. Each test disposes the report it made.
 */
using System.IO;
using System.Linq;
using System.Xml;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    [Collection(nameof(ReportProject))]
    public class ReportResultsTests
    {
        [Fact]
        public void TwoMetersOfOneNameReportEachItsOwnReading()
        {
            // A unique temporary folder holds this run's project files and is deleted in finally.
            string folder = Path.Combine(Path.GetTempPath(), "report-results-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            SequenceReport report = null;
            try
            {
                var project = ReportProject.Create(folder, created => report = new SequenceReport(created), out _);
                MeasurementContextItemProxy item = project.GetActiveSignalPath().MeasurementContextItems.Last();
                BaseMeasurement measurement = item.GetMeasurement(true);
                // A second Level Meter on the same input, whose upper limit of 0.1 V the generator's 0.25 V fails.
                item.ContextRecord.ResultList.AddResultOnInput(0, MeasurementResultType.LevelMeter);
                // Last picks the Level Meter that was just added rather than the measurement's
                // existing one, since both share the same result type.
                var second = (MeterResult)measurement.ResultCollection.Last(r => r.ResultType == MeasurementResultType.LevelMeter);
                second.Checked = true;
                // An upper limit of 0.1 V on channel index 0 is below the 0.25 V the measurement
                // reads, so this meter fails once the limit is enabled.
                second.Limits.Upper.SetValue(0, 0.1, "V");
                second.Limits.Upper.Enabled = true;
                // Running once fills both meters' readings before the report is built from them.
                item.Run();

                var xml = new XmlDocument();
                report.GetReportXmlDocument(report.GetRenderingOptions(true), true, xml);
                // Both meters are named "Level Meter", so this XPath finds them in result order,
                // the existing meter first.
                XmlNodeList levels = xml.SelectNodes("//Result[@Name='Level Meter']");
                Assert.Equal(2, levels.Count);
                // Each reports its own reading: the first in dBV, the second in V and failing its limit.
                Assert.Equal("-12.041 dBV", levels[0].SelectSingleNode("Readings/MeterReading[@Name='Ch1']/Reading/@Value").Value);
                Assert.Null(levels[0].Attributes["ResultLabel"]);
                // The same 0.25 V shows as 250.000 mV, and because 0.25 V is above the 0.1 V limit
                // the label reads "Fail".
                Assert.Equal("250.000 mV", levels[1].SelectSingleNode("Readings/MeterReading[@Name='Ch1']/Reading/@Value").Value);
                Assert.Equal("Fail", levels[1].Attributes["ResultLabel"].Value);
            }
            finally
            {
                report?.Dispose();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TheSignalPathSetupWithACheckedResultIsReported()
        {
            SequenceReport report = null;
            try
            {
                // This test uses a fresh project, not a project folder, so there is no temporary
                // folder to clean up.
                ProjectFile project = ReportProject.NewProject();
                report = new SequenceReport(project);
                MeasurementContextItemProxy item = project.GetActiveSignalPath().MeasurementContextItems.First();
                var setup = (SignalPathSetupMeasurement)item.GetMeasurement(true);
                setup.ResultCollection.Add(MeasurementResultType.LevelMeter).Checked = true;
                var generator = ((DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SignalPathSetupContext)item.ContextRecord).Generator;
                // The setup item's generator drives 0.25 V on channel index 0 for the run, and is
                // switched off again once the reading is taken.
                generator.On.Value = true;
                generator.Ampl.Amplitude[0].Value = 0.25;
                item.Run();
                generator.On.Value = false;

                // The setup's section writes its balanced output's settings (its default configuration
                // among them), then its results go into its verify-connections section.
                var xml = new XmlDocument();
                report.GetReportXmlDocument(report.GetRenderingOptions(true), true, xml);
                // The setup's section is the Measurement element whose Element attribute is
                // "Setup"; its FieldName shows where its results are placed.
                XmlNode section = xml.SelectSingleNode("//Measurement[@Element='Setup']");
                Assert.Equal("Verify connections", section.Attributes["FieldName"].Value);
                Assert.Equal("250.000 mV", section.SelectSingleNode("Results/Result[@Name='Level Meter']/Readings/MeterReading[@Name='Ch1']/Reading/@Value").Value);
            }
            finally
            {
                report?.Dispose();
            }
        }

        [Fact]
        public void ASingleEndedBalancedOutputIsReported()
        {
            SequenceReport report = null;
            try
            {
                ProjectFile project = ReportProject.NewProject();
                report = new SequenceReport(project);
                MeasurementContextItemProxy item = project.GetActiveSignalPath().MeasurementContextItems.First();
                var setup = (SignalPathSetupMeasurement)item.GetMeasurement(true);
                // Channel 1 is set to single-ended before the run, so the report must write that
                // configuration for the setup's output.
                setup.AnalogOutputConfigurationSettings.SetConfiguration(OutputChannelIndex.Ch1, AnalogBalancedOutputConfigurationType.SingleEnded);
                setup.ResultCollection.Add(MeasurementResultType.LevelMeter).Checked = true;
                item.Run();

                // The setup's section writes its single-ended balanced output's configuration and source impedance
                // (it threw, having no case for it), then the report holds its results.
                var xml = new XmlDocument();
                report.GetReportXmlDocument(report.GetRenderingOptions(true), true, xml);
                // Nothing switches the generator on in this test, so the meter reads 0.000 V; the
                // assertion only needs a reading to be present.
                Assert.Equal("0.000 V", xml.SelectSingleNode("//Measurement[@Element='Setup']/Results/Result[@Name='Level Meter']/Readings/MeterReading[@Name='Ch1']/Reading/@Value").Value);
            }
            finally
            {
                report?.Dispose();
            }
        }
    }
}
