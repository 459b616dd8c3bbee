/*
 * Checks two analysis panels. The record-to-file rows enable their folder controls only while
 * saving is ticked, and they are removed and disposed on Disconnect. The signal analyzer panel
 * shows its trigger level row only for a level trigger. Each test creates a measurement context on
 * the first signal path, adds it there, and makes the measurement with its factory Create.
 */
using System.Linq;
using System.Windows.Forms;
using DalleVex.Components;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    /// <summary>The analysis panels' record-to-file rows, connected to a measurement made by its factory Create method.</summary>
    public class AnalysisPanelTests
    {
        public AnalysisPanelTests()
        {
            // One manager serves every test in the run; it is made only when none exists yet.
            if (OmManager.Instance == null)
                OmManager.Initialize(null);
        }

        [Fact]
        public void TheRecordRowsAreEnabledWhileSavingIsTickedAndGoOnDisconnect()
        {
            var path = OmManager.Instance.Statebase.SignalPaths[0];
            // Create only builds the context; Add puts it on the path before the measurement is
            // made from it.
            var context = (DelayContext)path.Contexts.Create(DalleVex.API.MeasurementType.DutDelay);
            path.Contexts.Add(context);
            using (var measurement = DutDelayMeasurement.Create(context))
            using (var panel = new FileRecordSettingsControl())
            {
                // Saving is off before Connect, so the rows start disabled.
                measurement.SaveAcquisitionToFile = false;
                panel.Connect(measurement.RecordSettings);
                // The rows are the children of the panel's first control.
                var rows = panel.Controls[0].Controls.Cast<Control>().ToList();
                var save = rows.OfType<SettingCheckBox>().Single(c => c.Text == "Save acquisition to file");
                var folder = rows.OfType<SettingTextBox>().First();
                var folderLabel = rows.OfType<Label>().Single(l => l.Text == "Folder");

                Assert.False(folder.Enabled);
                Assert.False(folderLabel.Enabled);

                // Ticking the box must write the measurement's setting and enable the folder row,
                // so the binding is checked in both directions.
                save.Checked = true;
                Assert.True(measurement.SaveAcquisitionToFile);
                Assert.True(folder.Enabled);
                Assert.True(folderLabel.Enabled);

                panel.Disconnect();
                // Disconnect must remove every row from the panel's first control.
                Assert.Empty(panel.Controls[0].Controls);
                // Changing the setting after Disconnect must not reach the disposed rows, and the
                // check box must stay disposed.
                measurement.SaveAcquisitionToFile = false;
                Assert.True(save.IsDisposed);
            }
        }

        [Fact]
        public void TheSignalAnalyzersTriggerLevelRowShowsOnlyForALevelTrigger()
        {
            var path = OmManager.Instance.Statebase.SignalPaths[0];
            var context = (SignalAnalyzerContext)path.Contexts.Create(DalleVex.API.MeasurementType.SignalAnalyzer);
            path.Contexts.Add(context);
            using (var measurement = SignalAnalyzerMeasurement.Create(context))
            using (var form = new Form())
            {
                var settings = measurement.AnalyzerSettings;
                settings.TriggerType = DalleVex.API.TriggerType.FreeRun;
                var panel = new AnalysisControls.SignalAnalyzerAnalysisControl();
                panel.Connect(context.SetupContext, settings);
                form.Controls.Add(panel);
                // The form is shown because a WinForms control reports Visible as true only when
                // its parents are visible too; without it, the level label would read false in
                // both trigger states.
                form.Show();
                var levelLabel = panel.Controls[0].Controls.OfType<Label>().Single(l => l.Text == "Trigger Level");

                Assert.False(levelLabel.Visible);
                settings.TriggerType = DalleVex.API.TriggerType.Level;
                Assert.True(levelLabel.Visible);
                // Other rows, such as the FFT length, stay present whatever the trigger type.
                Assert.Contains(panel.Controls[0].Controls.OfType<Label>(), l => l.Text == "FFT Length");
            }
        }
    }
}
