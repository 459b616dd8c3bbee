/*
 * Starts the application's user model under a host with no windows, connects it in demo mode,
 * creates a project, and then drives measurements through the same calls the menus and the API
 * use. Each test checks readings, result collections, limits, errors or exported files. Every test
 * follows the same order: clear FENMEVIO_INSTRUMENT, get the shared model from Started, call
 * FinishConnect with demo options, then call CreateNewProject. A measurement is added by appending
 * its AddMeasurementParams to the active signal path's Contexts record. The test then takes the
 * last MeasurementContextItemProxy, sets it up through its context record's state variables, and
 * calls Run on it. WindowlessHost answers every call the model makes on IAPxHostApplication and on
 * each service that interface returns.
 */
using System;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.Common;
using DalleVex.Om.Csm;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    /// <summary>The user model started as the program starts it, on the stand-in instrument in demo mode.</summary>
    public class MeasurementRunTests
    {
        /// <summary>
        /// A host program without windows: its services (UI, clipboard, preferences) are such hosts too, and every other
        /// member answers its type's default; the project closes when asked. It has no progress dialog, so the model runs its work on the calling thread.
        /// </summary>
        internal class WindowlessHost : RealProxy
        {
            /// <summary>
            /// Passing the interface type lets GetTransparentProxy return an object that casts to
            /// that interface, and every call made on that object is routed to Invoke.
            /// </summary>
            public WindowlessHost(Type service) : base(service) { }

            public override IMessage Invoke(IMessage msg)
            {
                // Interface properties are accessor methods, so property reads also arrive here as
                // method calls, and the cast of MethodBase to MethodInfo covers them.
                var call = (IMethodCallMessage)msg;
                var type = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
                // The cases are tried in order. TryCloseProject always answers true, so closing
                // the current project never blocks a new one. Any other interface result gets a
                // fresh WindowlessHost for that interface, so chained service lookups never see
                // null. IBlockingActionFactory is the one interface left out, so it comes back
                // null. Value types get their default, for example false for bool or 0 for int.
                // Void and reference types get null.
                object value = call.MethodName == nameof(IAPxHostApplication.TryCloseProject) ? true
                    : type.IsInterface && type != typeof(IBlockingActionFactory) ? new WindowlessHost(type).GetTransparentProxy()
                    : type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
                // The null out-argument array with a count of 0 means no ref or out parameters are
                // filled in, and the caller's logical call context is handed back unchanged.
                return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// The field is static because xUnit makes a new instance of the class for each test; the
        /// static field is what lets the tests share one model.
        /// </summary>
        private static UserModel _started;

        /// <summary>The program has one user model (a second is refused), so the tests that start it share the first.</summary>
        internal static UserModel Started(Func<IAPxHostApplication> host) => _started ?? (_started = new UserModel("1.0", false, host()));

        [Fact]
        public void AMeasurementAddedFromTheMenuOfTheNewProjectMeasuresTheGeneratedSignal()
        {
            // As the program starts without an instrument: demo mode on the stand-in, then the first project.
            Environment.SetEnvironmentVariable("FENMEVIO_INSTRUMENT", null);
            UserModel model = Started(() => (IAPxHostApplication)new WindowlessHost(typeof(IAPxHostApplication)).GetTransparentProxy());
            // With the instrument variable cleared, no device may be listed, so the demo options
            // below decide what gets connected.
            Assert.Empty(model.EnumerateDevices());
            // The demo connection must report a valid license. The other tests make the same call
            // without checking the result.
            Assert.True(model.FinishConnect(new SystemOptions { DeviceOptions = new DeviceOptions { IsDemoMode = true, DemoModel = HwModel.AP2722 } }).IsLicenseValid);
            // Each test creates its own project on the shared model, so it works on a signal path
            // it has just made.
            model.TelviRix.CreateNewProject();
            SignalPathProxy path = model.Project.GetActiveSignalPath();

            // The add measurement menu's item for Level and Gain, added at the end of the active signal path.
            AddMeasurementParams levelAndGain = MeasurementGroup.Meters.GetAvailableMeasurements().Single(m => m.Type == MeasurementType.LevelAndGain);
            // Inserting at index Contexts.Count appends after every existing item, and the proxy
            // list grows with the record, so Last() below is the new measurement.
            path.SignalPathRecord.Contexts.AddRange(new[] { levelAndGain }, path.SignalPathRecord.Contexts.Count);
            MeasurementContextItemProxy item = path.MeasurementContextItems.Last();
            var measurement = Assert.IsType<LevelAndGainMeasurement>(item.GetMeasurement(true));
            // The level meter is added before Run and kept in a variable, so its readings can be
            // read back from the same object after the run.
            var level = (MeterResult)measurement.ResultCollection.Add(MeasurementResultType.LevelMeter);
            var generator = ((LevelAndGainContext)item.ContextRecord).Generator;
            generator.On.Value = true;
            generator.Ampl.Amplitude[0].Value = 0.25;
            // Turning off the second generator channel is why the second level reading below is
            // expected to be 0.
            generator.ChannelsEnabled[1].Value = false;

            // Run returns only after the measurement has finished, because the host supplies no
            // blocking action factory and the work stays on this thread.
            item.Run();

            // The values come one per channel in volts. Channel 1 must read the 0.25 V set above
            // to 3 decimals, and the disabled channel must read 0 to 6 decimals.
            double[] volts = level.GetValues().GetValues("V");
            Assert.Equal(0.25, volts[0], 3);
            Assert.Equal(0.0, volts[1], 6);

            // A later run's readings replace the last ones as the measurement's sequence results, which the report shows and
            // exports as data (a sheet per result, the meters the run gave no reading too).
            int changes = 0;
            // The handler is subscribed after the first run, so only the second run is counted; a
            // count of 1 shows that one run raises one change.
            item.SequenceResultsChanged += (sender, e) => changes++;
            generator.Ampl.Amplitude[0].Value = 0.5;
            item.Run();
            Assert.Equal(1, changes);
            SequenceResult[] readings = item.SequenceResults.Cast<SequenceResult>().ToArray();
            // The sequence results are matched to the level meter by ResultID, and channel 1 must
            // now read the new 0.5 V.
            Assert.Equal(0.5, readings.Single(r => r.ResultID == level.ResultID).GetMeterValues()[0], 3);
            // Every sequence result must give a non-empty export sheet; the progress callback
            // passed here ignores what it is told.
            Assert.All(readings, r => Assert.NotEmpty(r.PopulateExportSheet((progress, message) => { })));
        }
    
        [Fact]
        public void TheGeneratorSwitchedOnThroughTheApiAndTheStartMenuPlaysAndReadsBackOn()
        {
            Environment.SetEnvironmentVariable("FENMEVIO_INSTRUMENT", null);
            UserModel model = Started(() => (IAPxHostApplication)new WindowlessHost(typeof(IAPxHostApplication)).GetTransparentProxy());
            model.FinishConnect(new SystemOptions { DeviceOptions = new DeviceOptions { IsDemoMode = true, DemoModel = HwModel.AP2722 } });
            model.TelviRix.CreateNewProject();
            SignalPathProxy path = model.Project.GetActiveSignalPath();
            AddMeasurementParams levelAndGain = MeasurementGroup.Meters.GetAvailableMeasurements().Single(m => m.Type == MeasurementType.LevelAndGain);
            path.SignalPathRecord.Contexts.AddRange(new[] { levelAndGain }, path.SignalPathRecord.Contexts.Count);
            MeasurementContextItemProxy item = path.MeasurementContextItems.Last();
            var measurement = (LevelAndGainMeasurement)item.GetMeasurement(true);
            var level = (MeterResult)measurement.ResultCollection.Add(MeasurementResultType.LevelMeter);
            ((LevelAndGainContext)item.ContextRecord).Generator.Ampl.Amplitude[0].Value = 0.5;

            // Through the API: the measurement's generator switched on plays, and reads back on.
            measurement.Generator.On = true;
            // Both the generator object and the measurement's own flag are read, which checks that
            // the two stay in step after a change through the API.
            Assert.True(measurement.Generator.On);
            Assert.True(measurement.IsGeneratorOn);
            item.Run();
            // The run plays the 0.5 V that was set on the context record, not through the
            // measurement.
            Assert.Equal(0.5, level.GetValues().GetValues("V")[0], 3);

            // The Stop and Start menus (SequenceView) switch it off and on again.
            measurement.SetGeneratorOn(false);
            Assert.False(measurement.Generator.On);
            Assert.False(measurement.IsGeneratorOn);
            measurement.SetGeneratorOn(true);
            Assert.True(measurement.Generator.On);
            Assert.True(measurement.IsGeneratorOn);
            measurement.SetGeneratorOn(false);
        }

        [Fact]
        public void OneAnalogInputChannelSetInTheSignalPathSetupIsTheOneChannelAMeasurementAcquires()
        {
            Environment.SetEnvironmentVariable("FENMEVIO_INSTRUMENT", null);
            UserModel model = Started(() => (IAPxHostApplication)new WindowlessHost(typeof(IAPxHostApplication)).GetTransparentProxy());
            model.FinishConnect(new SystemOptions { DeviceOptions = new DeviceOptions { IsDemoMode = true, DemoModel = HwModel.AP2722 } });
            model.TelviRix.CreateNewProject();
            SignalPathProxy path = model.Project.GetActiveSignalPath();
            // In a new project the first item of the signal path is the setup measurement; its
            // analog input channel count is set before the level measurement is added.
            var setup = (SignalPathSetupMeasurement)path.MeasurementContextItems.First().GetMeasurement(true);
            setup.AnalogInputChannelSettings.NumChannelsSetting.Value = 1;
            AddMeasurementParams levelAndGain = MeasurementGroup.Meters.GetAvailableMeasurements().Single(m => m.Type == MeasurementType.LevelAndGain);
            path.SignalPathRecord.Contexts.AddRange(new[] { levelAndGain }, path.SignalPathRecord.Contexts.Count);
            MeasurementContextItemProxy item = path.MeasurementContextItems.Last();
            var level = (MeterResult)item.GetMeasurement(true).ResultCollection.Add(MeasurementResultType.LevelMeter);
            var generator = ((LevelAndGainContext)item.ContextRecord).Generator;
            generator.On.Value = true;
            generator.Ampl.Amplitude[0].Value = 0.5;

            item.Run();

            // The test compares the whole rounded sequence with a one-element array, so it fails
            // if more than one channel comes back, not only if the value differs.
            Assert.Equal(new[] { 0.5 }, level.GetValues().GetValues("V").Select(v => Math.Round(v, 3)));
        }

        [Fact]
        public void TheApiFindsTheSignalPathSetupAndNamesAMissingProjectFile()
        {
            Environment.SetEnvironmentVariable("FENMEVIO_INSTRUMENT", null);
            UserModel model = Started(() => (IAPxHostApplication)new WindowlessHost(typeof(IAPxHostApplication)).GetTransparentProxy());
            model.FinishConnect(new SystemOptions { DeviceOptions = new DeviceOptions { IsDemoMode = true, DemoModel = HwModel.AP2722 } });
            model.TelviRix.CreateNewProject();
            SignalPathProxy path = model.Project.GetActiveSignalPath();

            // Assert.Same checks identity, so SignalPathSetup must return the very object the
            // first item holds.
            Assert.Same(path.MeasurementContextItems.First().GetMeasurement(true), path.SignalPathSetup);

            // A GUID in the name makes sure no file of that name already exists in the temp
            // folder.
            string missing = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "missing-" + Guid.NewGuid() + ".approjx");
            var error = Assert.Throws<APException>(() => model.TelviRix.OpenProject(missing));
            Assert.Equal(APError.FileNotFound, error.ErrorCode);
            // The exception message must contain the full missing path, not only the error code.
            Assert.Contains(missing, error.Message);
        }

        [Fact]
        public void EveryMeasurementOfTheAddMeasurementMenusIsMadeWithTheResultsItsMeasurementShows()
        {
            Environment.SetEnvironmentVariable("FENMEVIO_INSTRUMENT", null);
            UserModel model = Started(() => (IAPxHostApplication)new WindowlessHost(typeof(IAPxHostApplication)).GetTransparentProxy());
            model.FinishConnect(new SystemOptions { DeviceOptions = new DeviceOptions { IsDemoMode = true, DemoModel = HwModel.AP2722 } });
            model.TelviRix.CreateNewProject();
            SignalPathProxy path = model.Project.GetActiveSignalPath();
            // The test walks every MeasurementGroup value and its menu items. Items with a
            // CustomMeasurement set are left out.
            AddMeasurementParams[] menu = Enum.GetValues(typeof(MeasurementGroup)).Cast<MeasurementGroup>()
                .SelectMany(g => g.GetAvailableMeasurements()).Where(m => m.CustomMeasurement == null).ToArray();

            path.SignalPathRecord.Contexts.AddRange(menu, path.SignalPathRecord.Contexts.Count);

            // Only the newly added items at the end are visited. For example, with 1 setup item
            // and 20 menu items, 21 - 20 = 1 is skipped.
            foreach (MeasurementContextItemProxy item in path.MeasurementContextItems.Skip(path.MeasurementContextItems.Count() - menu.Length))
            {
                BaseMeasurement measurement = item.GetMeasurement(true);
                // The measurement must build exactly as many results as its context record lists.
                Assert.Equal(item.ContextRecord.ResultList.Length, measurement.ResultCollection.Count);
            }
            var transferFunction = (TransferFunctionMeasurement)path.MeasurementContextItems.First(i => i.ContextRecord is TransferFunctionContext).GetMeasurement(true);
            // The transfer function's two spectra must exist as soon as the measurement is made,
            // before any run.
            Assert.NotNull(transferFunction.FrfMagnitudeSpectrum);
            Assert.NotNull(transferFunction.FFTSpectrum);
        }

        [Fact]
        public void TheThieleSmallTableOfAnImpedanceMeasurementFailsADriverOutsideALimitTypedIntoIt()
        {
            Environment.SetEnvironmentVariable("FENMEVIO_INSTRUMENT", null);
            UserModel model = Started(() => (IAPxHostApplication)new WindowlessHost(typeof(IAPxHostApplication)).GetTransparentProxy());
            model.FinishConnect(new SystemOptions { DeviceOptions = new DeviceOptions { IsDemoMode = true, DemoModel = HwModel.AP2722 } });
            model.TelviRix.CreateNewProject();
            SignalPathProxy path = model.Project.GetActiveSignalPath();
            AddMeasurementParams impedance = Enum.GetValues(typeof(MeasurementGroup)).Cast<MeasurementGroup>()
                .SelectMany(g => g.GetAvailableMeasurements()).First(m => m.Type == MeasurementType.ImpedanceThieleSmall);
            path.SignalPathRecord.Contexts.AddRange(new[] { impedance }, path.SignalPathRecord.Contexts.Count);
            var measurement = Assert.IsType<ImpedanceThieleSmallMeasurement>(path.MeasurementContextItems.Last().GetMeasurement(true));
            var table = Assert.IsType<ThieleSmallResult>(measurement.ThieleSmall);
            // What the impedance analysis found for the one driver.
            ((ThieleSmallResultKind)table.ResultKind).DriverData.Value = new[] { new ThieleSmallMetaData("Woofer") { { ThieleSmallParameter.Fs, 116.5 } } };
            int limitChanges = 0;
            // The counter checks that only changes to the limit raise LimitsChanged; see the total
            // asserted at the end of the test.
            table.LimitsChanged += (sender, e) => limitChanges++;

            // The upper limit of Fs as the user types it into the table's limit column.
            table.SetLimitValue(ThieleSmallParameter.Fs, true, "100.00 Hz");
            // The typed text includes a unit, and the test expects "100.00 Hz" to parse to 100.0.
            Assert.Equal(100.0, table.GetUpperLimit(ThieleSmallParameter.Fs));
            // The driver's Fs of 116.5 is above the 100 upper limit, so driver 0 fails. No lower
            // limit was set, so the lower check passes, and the table as a whole fails.
            Assert.False(table.PassedUpperLimit(0, ThieleSmallParameter.Fs));
            Assert.True(table.PassedLowerLimit(ThieleSmallParameter.Fs));
            Assert.False(table.PassedLimitChecks);
            // Column 1 is headed by the driver's name as it was given in DriverData.
            Assert.Equal("Woofer", table.ColumnLabels[1]);
            object[,] grid = table.GetGridData();
            Assert.Equal(4, grid.GetLength(1));
            // Cell [0, 1] holds the datum for Fs of the one driver, and it carries its own pass
            // flag.
            var fs = (ThieleSmallDatum)grid[0, 1];
            Assert.Equal(ThieleSmallParameter.Fs, fs.Parameter);
            Assert.False(fs.PassedUpper);

            // A text that is no number keeps the limit; an empty one clears it, and the driver passes again.
            table.SetLimitValue(ThieleSmallParameter.Fs, true, "abc");
            // "abc" does not parse, so the limit stays at 100 and no change is raised.
            Assert.Equal(100.0, table.GetUpperLimit(ThieleSmallParameter.Fs));
            table.SetLimitValue(ThieleSmallParameter.Fs, true, "");
            // An empty text clears the limit to NaN, and with no upper limit the 116.5 Hz driver
            // passes again.
            Assert.True(double.IsNaN(table.GetUpperLimit(ThieleSmallParameter.Fs)));
            Assert.True(table.PassedLimitChecks);
            // Two changes were raised, one for "100.00 Hz" and one for the empty text; "abc"
            // raised none.
            Assert.Equal(2, limitChanges);
        }

        [Fact]
        public void TheAcquiredWaveformOfASignalAcquisitionIsSavedAsAWavFile()
        {
            Environment.SetEnvironmentVariable("FENMEVIO_INSTRUMENT", null);
            UserModel model = Started(() => (IAPxHostApplication)new WindowlessHost(typeof(IAPxHostApplication)).GetTransparentProxy());
            model.FinishConnect(new SystemOptions { DeviceOptions = new DeviceOptions { IsDemoMode = true, DemoModel = HwModel.AP2722 } });
            model.TelviRix.CreateNewProject();
            SignalPathProxy path = model.Project.GetActiveSignalPath();
            AddMeasurementParams acquisition = Enum.GetValues(typeof(MeasurementGroup)).Cast<MeasurementGroup>()
                .SelectMany(g => g.GetAvailableMeasurements()).First(m => m.Type == MeasurementType.SignalAcquisition);
            path.SignalPathRecord.Contexts.AddRange(new[] { acquisition }, path.SignalPathRecord.Contexts.Count);
            MeasurementContextItemProxy item = path.MeasurementContextItems.Last();
            BaseMeasurement measurement = item.GetMeasurement(true);
            // The waveform result is looked up by its result type in the collection and cast to
            // the graph type that can export WAV.
            var waveform = (AppendedGraphResult)measurement.ResultCollection[MeasurementResultType.AcquiredWaveform];
            // The graph's Save WAV Files items show for a measurement with waveform results.
            Assert.NotNull(measurement.SavedWaveformFileSettings);
            // Both the saved-waveform settings and CanExportWav must be in place before any run.
            Assert.True(waveform.CanExportWav);

            // The run fills the acquired waveform, which is then exported.
            item.Run();

            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "graph-acquired-" + Guid.NewGuid() + ".wav");
            try
            {
                waveform.ExportWav(file, FileAudioType.LinearPcm, SavedAcquisitionBitDepthType.BitDepth16, SourceDataType.Measured, 1, false);
                byte[] wav = System.IO.File.ReadAllBytes(file);
                // A WAV file begins with the ASCII chunk id "RIFF". A length over 44 bytes means
                // there is audio data after the canonical PCM header.
                Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(wav, 0, 4));
                Assert.True(wav.Length > 44);
                // An existing file is kept unless the caller asks to replace it.
                Assert.Throws<APException>(() => waveform.ExportWav(file, FileAudioType.LinearPcm, SavedAcquisitionBitDepthType.BitDepth16, SourceDataType.Measured, 1, false));
            }
            finally
            {
                // The file is deleted in finally, so it is removed even when an assertion fails.
                System.IO.File.Delete(file);
            }
        }
    }
}
