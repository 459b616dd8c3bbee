/*
 * Checks the bench mode meters of a new user model project. The meters must follow the generator,
 * keep minimum and maximum readings, and read a looped-back digital stream with its bits,
 * interface level and reference channel. They must also save to a file, and the monitor panel must
 * place them in its grid and offer them in its add meter menu. Tests that switch to bench mode
 * save the operating mode first and restore it in a finally block, because the manager outlasts
 * each project. Show ties added meters to controls on a form, and Read sets the generator and runs
 * one idle pass.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Application;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    /// <summary>The bench mode's meters of a new project of the user model in demo mode, shown in their monitor controls.</summary>
    public class BenchMetersTests
    {
        [Fact]
        public void BenchMetersFollowTheGeneratorKeepTheirMinMaxAndAreSavedUnderTheirNames()
        {
            ProjectFile project = ReportProject.NewProject();
            TelviRixOperatingMode mode = OmManager.Instance.Statebase.OperatingMode.Value;
            OmManager.Instance.Statebase.SetOperatingMode(TelviRixOperatingMode.BenchMode);
            // A uniquely named temporary file, deleted in the finally block.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            try
            {
                UserModel.BenchMode.BenchMode bench = project.BenchMode;
                SignalPathSetupContext setup = bench.SetupContext;
                // The monitor panel shows each meter the list gains in a monitor control, whose meter result it
                // hands back as the meters' results. Its Connect does not run under Mono: it makes the signal
                // monitors too, whose PSIO monitor hosts a WPF control; this form does its meters' part.
                var controls = new List<MonitorContainerControl>();
                using (var form = new Form())
                {
                    form.Show();
                    // Hooked before any meter is added, so each addition below gets its control.
                    Show(bench, form, controls);

                    // The user adds a level and a frequency meter on the first input (as the panel's add menu does).
                    bench.Meters.Add(BenchModeMeterType.RmsLevelMeter, TelviRixInputSelection.Input1);
                    bench.Meters.Add(BenchModeMeterType.FrequencyMeter, TelviRixInputSelection.Input1);
                    // One control per added meter.
                    Assert.Equal(2, controls.Count);

                    setup.Generator.On.Value = true;
                    setup.Generator.Ampl.TrackFirst.Value = true;
                    // The calls run in this order: startup finished, monitors started, streaming
                    // enabled, and only then the meters enabled, all before the first read.
                    OmManager.Instance.FinishStartup();
                    OmManager.Instance.StartMonitors();
                    // As the main window does once it follows the project.
                    OmManager.Instance.EnableStreaming(true);
                    bench.Meters.Enabled = true;
                    Read(setup, 0.2, 1000);
                    // Index 0 is the first channel; levels are compared to two decimal places and
                    // frequencies to whole hertz.
                    Assert.Equal(0.2, bench.Meters.GetReadings(BenchModeMeterType.RmsLevelMeter, TelviRixInputSelection.Input1, "V")[0], 2);
                    Assert.Equal(1000, bench.Meters.GetReadings(BenchModeMeterType.FrequencyMeter, TelviRixInputSelection.Input1, "Hz")[0], 0);

                    Read(setup, 0.7, 3150);
                    Assert.Equal(0.7, bench.Meters.GetReadings(BenchModeMeterType.RmsLevelMeter, TelviRixInputSelection.Input1, "V")[0], 2);
                    Assert.Equal(3150, bench.Meters.GetReadings(BenchModeMeterType.FrequencyMeter, TelviRixInputSelection.Input1, "Hz")[0], 0);
                    // After reads of 0.2 V at 1000 Hz and then 0.7 V at 3150 Hz, the minimum and
                    // maximum keep the lower and the higher of each, while the readings show only
                    // the latest.
                    Assert.Equal(0.2, bench.Meters.GetMinValues(BenchModeMeterType.RmsLevelMeter, TelviRixInputSelection.Input1, "V")[0], 2);
                    Assert.Equal(0.7, bench.Meters.GetMaxValues(BenchModeMeterType.RmsLevelMeter, TelviRixInputSelection.Input1, "V")[0], 2);
                    Assert.Equal(1000, bench.Meters.GetMinValues(BenchModeMeterType.FrequencyMeter, TelviRixInputSelection.Input1, "Hz")[0], 0);
                    Assert.Equal(3150, bench.Meters.GetMaxValues(BenchModeMeterType.FrequencyMeter, TelviRixInputSelection.Input1, "Hz")[0], 0);

                    // Moves the first meter's first reading to channel 1, then reads the choice
                    // back.
                    bench.Meters.SetReadingChannel(0, BenchModeMeterReadingIndex.MeterCh1, 1);
                    Assert.Equal(1, bench.Meters.GetReadingChannel(0, BenchModeMeterReadingIndex.MeterCh1));

                    // The monitor panel's save button writes every meter's readings to the file the user names.
                    bench.MeterCollection.SaveMeterData(file, false);
                    string[] lines = File.ReadAllLines(file);
                    // Keeps the first-channel lines that carry a value and parses the second
                    // comma-separated field with the invariant culture, so the decimal point is
                    // read the same on any locale.
                    double[] firstChannel = lines.Where(l => l.StartsWith("Ch1,") && !l.Contains("Not available"))
                        .Select(l => double.Parse(l.Split(',')[1], CultureInfo.InvariantCulture)).ToArray();
                    // The values come in meter order: the level meter's last reading, then the
                    // frequency meter's.
                    Assert.Equal(0.7, firstChannel[0], 2);
                    Assert.Equal(3150, firstChannel[1], 0);
                    // Each meter writes a summary line named by its type, with two empty fields
                    // after it.
                    Assert.Contains("Summary: Level Meter,,", lines);
                    Assert.Contains("Summary: Frequency Meter,,", lines);
                }
            }
            finally
            {
                OmManager.Instance.Statebase.SetOperatingMode(mode);
                // Removed even when an assert fails; File.Delete does not throw if the file was
                // never written.
                File.Delete(file);
            }
        }

        [Fact]
        public void DigitalBenchMetersReadTheLoopedBackStreamItsBitsAndInterfaceLevelAndTheInputsReferenceChannel()
        {
            ProjectFile project = ReportProject.NewProject();
            TelviRixOperatingMode mode = OmManager.Instance.Statebase.OperatingMode.Value;
            OmManager.Instance.Statebase.SetOperatingMode(TelviRixOperatingMode.BenchMode);
            UserModel.BenchMode.BenchMode bench = project.BenchMode;
            SignalPathSetupContext setup = bench.SetupContext;
            // The connectors are read before the try so the finally block can restore them.
            OutputConnectorType output = setup.OutputConnector.Value;
            InputConnectorType input = setup.InputSettings[0].InputConnector.Value;
            try
            {
                // The output and the first input are both digital unbalanced; the asserts below
                // treat what the input reads as the generator's own stream.
                setup.OutputConnector.Value = OutputConnectorType.DigitalUnbalanced;
                setup.InputSettings[0].InputConnector.Value = InputConnectorType.DigitalUnbalanced;
                setup.AdioTx.OutputLevelMode.Value = OutputLevelType.Custom;
                // The digital interface level meter is expected to read this 2.5 V back to six
                // decimal places.
                setup.AdioTx.OutputLevel.Value = 2.5;
                var controls = new List<MonitorContainerControl>();
                using (var form = new Form())
                {
                    form.Show();
                    Show(bench, form, controls);
                    BenchModeMeterType[] meters = { BenchModeMeterType.BitsMeter, BenchModeMeterType.BitErrorMeter, BenchModeMeterType.LevelRatioMeter,
                        BenchModeMeterType.PhaseMeter, BenchModeMeterType.DigitalInterfaceLevelMeter };
                    foreach (BenchModeMeterType meter in meters)
                        bench.Meters.Add(meter, TelviRixInputSelection.Input1);

                    // The 24-bit words of the two channels' sines, the second at half the first's level, read against the first.
                    setup.Generator.On.Value = true;
                    // Turning tracking off lets the second channel's amplitude differ from the
                    // first's.
                    setup.Generator.Ampl.TrackFirst.Value = false;
                    setup.Generator.Ampl.Amplitude[1].Value = 0.2;
                    bench.Analyzer.SetReferenceChannelForInput(TelviRixInputSelection.Input1, InputChannelIndex.Ch1);
                    OmManager.Instance.FinishStartup();
                    OmManager.Instance.StartMonitors();
                    OmManager.Instance.EnableStreaming(true);
                    bench.Meters.Enabled = true;
                    Read(setup, 0.4, 1000);
                    // All 24 bits, 0xFFFFFF, are active on both channels.
                    Assert.Equal(new[] { 0xFFFFFF, 0xFFFFFF }, bench.Meters.GetReadings(BenchModeMeterType.BitsMeter, TelviRixInputSelection.Input1, "LSB").Select(v => (int)v));
                    Assert.Equal(0, bench.Meters.GetReadings(BenchModeMeterType.BitErrorMeter, TelviRixInputSelection.Input1, "counts")[0]);
                    double[] ratios = bench.Meters.GetReadings(BenchModeMeterType.LevelRatioMeter, TelviRixInputSelection.Input1, "dB");
                    Assert.Equal(0, ratios[0], 3);
                    // Against Ch1, the first channel reads 0 dB. The second, at 0.2 against Read's
                    // 0.4 on the first, reads 20·log10(0.2/0.4) = -6.021 dB.
                    Assert.Equal(-6.021, ratios[1], 3);
                    // The second channel must be in phase with the reference, at 0 degrees.
                    Assert.Equal(0, bench.Meters.GetReadings(BenchModeMeterType.PhaseMeter, TelviRixInputSelection.Input1, "deg")[1], 3);
                    Assert.Equal(2.5, bench.Meters.GetReadings(BenchModeMeterType.DigitalInterfaceLevelMeter, TelviRixInputSelection.Input1, "V")[0], 6);

                    // Against the second channel, played at 0.1 on a DC offset of three quarters of full scale: there bit 23 stays
                    // clear and bit 22 set, so the active bits are the 22 below, the data bits those and bit 22.
                    bench.Analyzer.SetReferenceChannelForInput(TelviRixInputSelection.Input1, InputChannelIndex.Ch2);
                    setup.Generator.Ampl.Amplitude[1].Value = 0.1;
                    setup.Generator.Ampl.Offset[1].Value = 0.75;
                    // One idle pass re-reads the meters with the new reference and generator
                    // settings.
                    OmManager.Instance.DoIdleWork();
                    // With Ch2 at 0.1 as the reference, the first channel at 0.4 reads
                    // 20·log10(0.4/0.1) = 12.041 dB.
                    Assert.Equal(12.041, bench.Meters.GetReadings(BenchModeMeterType.LevelRatioMeter, TelviRixInputSelection.Input1, "dB")[0], 3);
                    Assert.Equal(0x3FFFFF, (int)bench.Meters.GetReadings(BenchModeMeterType.BitsMeter, TelviRixInputSelection.Input1, "LSB")[1]);
                    // Switches the bits meter to data bits, which takes another idle pass before
                    // the reading changes.
                    bench.Meters.BitsMeterType = ActiveDataBitsType.DataBits;
                    OmManager.Instance.DoIdleWork();
                    Assert.Equal(0x7FFFFF, (int)bench.Meters.GetReadings(BenchModeMeterType.BitsMeter, TelviRixInputSelection.Input1, "LSB")[1]);
                }
            }
            finally
            {
                // The bench mode's settings outlast the project.
                setup.OutputConnector.Value = output;
                setup.InputSettings[0].InputConnector.Value = input;
                setup.Generator.Ampl.Offset[1].Value = 0;
                setup.Generator.Ampl.TrackFirst.Value = true;
                // The meters are turned off so a later test does not start with them enabled.
                bench.Meters.Enabled = false;
                OmManager.Instance.Statebase.SetOperatingMode(mode);
            }
        }

        [Fact]
        public void TheMonitorPanelPutsAMeterTheUserAddsInACellOfItsGrid()
        {
            ProjectFile project = ReportProject.NewProject();
            TelviRixOperatingMode mode = OmManager.Instance.Statebase.OperatingMode.Value;
            OmManager.Instance.Statebase.SetOperatingMode(TelviRixOperatingMode.BenchMode);
            UserModel.BenchMode.BenchMode bench = project.BenchMode;
            try
            {
                // A fixed client size gives the panel a real area to lay its grid out in.
                using (var form = new Form { ClientSize = new System.Drawing.Size(640, 560) })
                {
                    var panel = new Forms.MonitorPanel { Dock = DockStyle.Fill };
                    form.Controls.Add(panel);
                    // Connect follows the bench's meter list first; then it makes the signal monitors, whose PSIO monitor
                    // hosts a WPF control that does not load under Mono.
                    Exception wpf = Record.Exception(() => panel.Connect(project));
                    // Only a type load failure is tolerated; any other exception fails the test
                    // with its text as the message.
                    Assert.True(wpf == null || wpf is TypeLoadException, wpf?.ToString());
                    form.Show();

                    bench.Meters.Add(BenchModeMeterType.RmsLevelMeter, TelviRixInputSelection.Input1);

                    var grid = (TableLayoutPanel)panel.Controls.Find("tableLayoutPanel1", true).Single();
                    // The first meter lands in column 0, row 0.
                    var meter = (MonitorContainerControl)grid.GetControlFromPosition(0, 0);
                    Assert.NotNull(meter.AsMeter());
                    Assert.Equal(2, grid.ColumnCount);
                    // Two columns hold Count / 2 + 1 rows: one meter gives 0 + 1 = 1 row, and
                    // three would give 1 + 1 = 2.
                    Assert.Equal(bench.Meters.Count / 2 + 1, grid.RowCount);
                    // The first column and row are exactly the meter's size plus its margins.
                    Assert.Equal(grid.GetColumnWidths()[0], meter.Width + meter.Margin.Horizontal);
                    Assert.Equal(grid.GetRowHeights()[0], meter.Height + meter.Margin.Vertical);
                }
            }
            finally
            {
                OmManager.Instance.Statebase.SetOperatingMode(mode);
            }
        }

        [Fact]
        public void TheScopeMonitorShowsItsUnitSelectorsOnlyWhileOneInputIsActive()
        {
            ProjectFile project = ReportProject.NewProject();
            SignalPathSetupContext setup = project.BenchMode.SetupContext;
            // A digital connector on the second input makes two inputs active, so the unit
            // selectors are expected hidden.
            setup.InputSettings[1].InputConnector.Value = InputConnectorType.DigitalOptical;
            using (var form = new Form())
            {
                var monitor = new MonitorContainerControl(null, setup, project.ScopeMonitor);
                form.Controls.Add(monitor);
                form.Show();
                // The four unit selectors are the tool strip items whose names contain "Unit".
                var units = monitor.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Where(i => i.Name.Contains("Unit")).ToList();
                Assert.Equal(4, units.Count);
                Assert.DoesNotContain(units, i => i.Available);

                setup.InputSettings[1].InputConnector.Value = InputConnectorType.None;
                // With the second input set to None, only one input is active and all four
                // selectors come back.
                Assert.All(units, i => Assert.True(i.Available));
            }
        }

        [Fact]
        public void TheMonitorPanelsAddMeterMenuOffersEachOfTwoInputsTheMetersItsDomainReads()
        {
            ProjectFile project = ReportProject.NewProject();
            TelviRixOperatingMode mode = OmManager.Instance.Statebase.OperatingMode.Value;
            OmManager.Instance.Statebase.SetOperatingMode(TelviRixOperatingMode.BenchMode);
            SignalPathSetupContext setup = project.BenchMode.SetupContext;
            // Saved before the try so the second input's connector can be put back.
            InputConnectorType second = setup.InputSettings[1].InputConnector.Value;
            try
            {
                using (var form = new Form())
                {
                    var panel = new Forms.MonitorPanel { Dock = DockStyle.Fill };
                    form.Controls.Add(panel);
                    Exception wpf = Record.Exception(() => panel.Connect(project));
                    Assert.True(wpf == null || wpf is TypeLoadException, wpf?.ToString());
                    form.Show();

                    // With a second input the add meter menu holds a submenu per input, made again at each connector change.
                    setup.InputSettings[1].InputConnector.Value = InputConnectorType.AnalogBalanced;
                    setup.InputSettings[1].InputConnector.Value = InputConnectorType.DigitalUnbalanced;
                    var button = (ToolStripDropDownButton)((ToolStrip)panel.Controls.Find("apToolStripMeters", true).Single()).Items["toolStripDropDownButtonMeterMonitors"];
                    ToolStripMenuItem[] inputs = button.DropDownItems.OfType<ToolStripMenuItem>().ToArray();
                    Assert.Equal(2, inputs.Length);
                    // The user opens the menu and each input's submenu.
                    button.ShowDropDown();
                    foreach (ToolStripMenuItem input in inputs)
                    {
                        Assert.Equal(inputs[0].DropDownItems.Count, input.DropDownItems.Count);
                        input.ShowDropDown();
                        input.HideDropDown();
                    }
                    button.HideDropDown();

                    // The bits meter reads a digital input only.
                    Func<ToolStripMenuItem, ToolStripItem> bits = input => input.DropDownItems.Cast<ToolStripItem>()
                        .Single(i => i.Tag is BenchModeMeterKey key && key.MeterType == BenchModeMeterType.BitsMeter);
                    // The first input's bits meter item is expected hidden, while the digital
                    // unbalanced second input offers it.
                    Assert.False(bits(inputs[0]).Available);
                    Assert.True(bits(inputs[1]).Available);
                }
            }
            finally
            {
                setup.InputSettings[1].InputConnector.Value = second;
                OmManager.Instance.Statebase.SetOperatingMode(mode);
            }
        }

        /// <summary>Shows each meter the bench's list gains in a monitor control on the form, whose meter result it hands back as the meters' results.</summary>
        private static void Show(UserModel.BenchMode.BenchMode bench, Form form, List<MonitorContainerControl> controls)
        {
            // Each batch of added results gets one control per meter, kept in the list and on the
            // form in the order of addition.
            bench.MeterCollection.Added += items =>
            {
                foreach (ResultKindBase meter in items)
                {
                    var control = new MonitorContainerControl(meter, bench.SetupContext, new MeterMonitorModel(meter));
                    controls.Add(control);
                    form.Controls.Add(control);
                }
            };
            // The first lookup finds a control's result by the key's input index and meter type,
            // converting the result type with ToMonitor; Single throws when no control, or more
            // than one, matches. The second lookup returns the result of the control at a list
            // position, so positions follow the order in which meters were added.
            bench.MeterCollection.SetResultLookup(
                key => controls.Select(c => c.AsMeter().MeterResult).Single(r => r.InputIndex == key.InputIndex && r.ResultType.ToMonitor() == key.MeterType),
                index => controls[index].AsMeter().MeterResult);
        }

        /// <summary>The generator plays a level and frequency, and the meters read once in the idle work.</summary>
        private static void Read(SignalPathSetupContext setup, double volts, double hertz)
        {
            // Only the first channel's amplitude is set here; the digital test sets the second
            // channel's amplitude itself.
            setup.Generator.Ampl.Amplitude[0].Value = volts;
            setup.Generator.Frequency.Variable.Value = hertz;
            // The meters take their new readings in this idle pass.
            OmManager.Instance.DoIdleWork();
        }
    }
}
