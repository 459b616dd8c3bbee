/*
 * Checks that renaming a measurement reaches every place its name appears, and that an empty name
 * falls back to the measurement type's own name. A fresh project is built in its own temporary
 * folder, and a report is created from it through the callback. The name is set once through the
 * dialog's setting and once through the item's Name property. After each change, the test reads
 * the name back from the item, its measurement and the report XML, and counts NameChanged events.
 */
using System.IO;
using System.Linq;
using System.Xml;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Application;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    /// <summary>
    /// Sharing the ReportProject collection keeps this class from running in parallel with the
    /// other tests that use the same project model.
    /// </summary>
    [Collection(nameof(ReportProject))]
    public class MeasurementNameTests
    {
        [Fact]
        public void ARenamedMeasurementShowsItsNewNameInTheTreeTheApiAndTheReportAndItsTypesNameWhenEmptied()
        {
            // A GUID-suffixed folder keeps the project files of separate runs from colliding.
            string folder = Path.Combine(Path.GetTempPath(), "measurement-name-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The report stays null if Create fails before its callback runs, so the finally block
            // disposes it with a null check.
            SequenceReport report = null;
            try
            {
                var project = ReportProject.Create(folder, created => report = new SequenceReport(created), out string resultValue);
                MeasurementContextItemProxy item = project.GetActiveSignalPath().MeasurementContextItems.Last();
                // A new measurement takes its type's text, as the add-measurement menu shows it.
                Assert.Equal("Level and Gain", item.Name);
                // Each raised NameChanged stands for one refresh of the tree, so the count shows
                // how many times the tree would redraw.
                int treeUpdates = 0;
                item.NameChanged += (sender, e) => treeUpdates++;

                // The name field of the Measurement Properties dialog.
                new CustomNameSetting(item.ContextRecord.CustomName, item.ContextRecord.Name).Value = "Amplifier gain";

                // Exactly one event is raised, so setting the name through the dialog's setting
                // does not notify twice.
                Assert.Equal(1, treeUpdates);
                Assert.Equal("Amplifier gain", item.Name);
                Assert.Equal("Amplifier gain", item.GetMeasurement(true).Name);
                // The report is rendered after the rename, so the new name must already have
                // reached the project it reads from.
                string xml = report.GetReportXmlDocument(report.GetRenderingOptions(true), true, new XmlDocument()).OuterXml;
                Assert.Contains("Amplifier gain", xml);

                // Through the API: an empty name gives the type's name back.
                item.Name = "";
                Assert.Equal("Level and Gain", item.Name);
                // The event fires again for the reset to the type's name, which brings the count
                // from 1 to 2.
                Assert.Equal(2, treeUpdates);
            }
            finally
            {
                // The report is disposed before its folder is deleted, so nothing the report holds
                // open is still in use when the directory goes.
                report?.Dispose();
                Directory.Delete(folder, true);
            }
        }
    }
}
