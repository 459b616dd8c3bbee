using System;
using System.IO;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.CustomProcessing;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Om.Csm;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    /// <summary>
    /// A custom processing plug-in as a DLL built on the SDK brings it (this assembly is copied into the plug-in folder):
    /// the RMS level of each input times its Gain setting, as a meter and a table, and the input's samples times it as XY data.
    /// </summary>
    public class GainPluginMeasurement : TelviRixCustomMeasurement
    {
        /// <summary>
        /// The three results are created once and registered in the constructor, and Compute
        /// refills them on each run.
        /// </summary>
        private readonly GainedLevelResult _level = new GainedLevelResult();
        private readonly GainedWaveformResult _waveform = new GainedWaveformResult();
        private readonly GainedLevelTable _table = new GainedLevelTable();

        public GainPluginMeasurement()
        {
            // Gain defaults to 1, so the meter reads plain RMS until the property is changed.
            Properties.SetDouble("Gain", 1);
            AddResult(_level);
            AddResult(_waveform);
            AddResult(_table);
        }

        public override string Name => "Gained Level";

        /// <summary>
        /// Accepts any property values, the gain included.
        /// </summary>
        public override void ValidatePropertyValues(IAPxComputeState state)
        {
        }

        public override void Compute(IAPxComputeState state, TelviRixAcquisitionData inputData)
        {
            // Read at each compute, so a gain set after construction applies to the next run.
            double gain = Properties.GetDouble("Gain");
            // RMS per channel is the root of the mean square, times the gain: a 0.25 V rms input
            // at gain 2 gives 0.5. A channel with no samples makes Average throw.
            _level.Values = inputData.YValues.Select(ch => gain * Math.Sqrt(ch.Average(v => v * v))).ToArray();
            // Every channel shares the same X array, and each Y sample is scaled by the gain.
            _waveform.Data = new ProcessedXyData(inputData.YValues.Select(ch => inputData.XValues).ToArray(), inputData.YValues.Select(ch => ch.Select(v => gain * v).ToArray()).ToArray());
            var rows = new string[_level.Values.Length, 2];
            for (int ch = 0; ch < rows.GetLength(0); ch++)
            {
                rows[ch, 0] = "Ch" + (ch + 1);
                // Row names are 1-based ("Ch1" for row 0), and three decimals turn 0.5 into the
                // "0.500" the table test compares.
                rows[ch, 1] = _level.Values[ch].ToString("0.000");
            }
            // The column labels come from the table result itself, so the header matches the two
            // columns filled above.
            _table.Data = new ProcessedTabularData(rows, _table.ColumnLabels, null);
        }
    }

    /// <summary>The plug-in's XY result: each input's samples times the gain, over time.</summary>
    public class GainedWaveformResult : TelviRixCustomMeasurementXyResult
    {
        public ProcessedXyData Data { get; set; }

        public override string Name => "Gained Waveform";

        public override void ValidatePropertyValues(IAPxComputeState state)
        {
        }

        public override ProcessedXyData GetData() => Data;

        /// <summary>
        /// The X axis is labelled Time in seconds, and the data axes here and below are labelled
        /// Level in volts.
        /// </summary>
        public override TelviRixCustomResultAxisSettings ComputeXAxisSettings(IAPxComputeState state) => new TelviRixCustomResultAxisSettings("Time", "s", false, true, 0, 0.1, true);

        public override TelviRixCustomResultAxisSettings ComputeDataAxisSettings(IAPxComputeState state) => new TelviRixCustomResultAxisSettings("Level", "V", false, true, -1, 1, true);
    }

    /// <summary>The plug-in's table: a row per input with its gained level.</summary>
    public class GainedLevelTable : TelviRixCustomMeasurementTabularResult
    {
        public override string Name => "Gained Levels";

        public override string[] ColumnLabels => new[] { "Channel", "Level (V)" };

        public override void ValidatePropertyValues(IAPxComputeState state)
        {
        }
    }

    /// <summary>The plug-in's meter: a value per input channel, in volts.</summary>
    public class GainedLevelResult : TelviRixCustomMeasurementScalarResult
    {
        /// <summary>
        /// Starts empty, so the meter holds no values before the first Compute.
        /// </summary>
        public double[] Values { get; set; } = new double[0];

        public override string Name => "Gained Level";

        public override void ValidatePropertyValues(IAPxComputeState state)
        {
        }

        public override ProcessedScalarData GetData() => new ProcessedScalarData(Values);

        public override TelviRixCustomResultAxisSettings ComputeDataAxisSettings(IAPxComputeState state) => new TelviRixCustomResultAxisSettings("Level", "V", false, true, 0, 1, true);
    }

    /// <summary>The measurements beyond meters and sweeps, added from the menu of a new project in demo mode on the stand-in and run.</summary>
    public class MeasurementKindsRunTests
    {
        private static SignalPathProxy NewProject(out UserModel model)
        {
            // Clearing FENMEVIO_INSTRUMENT keeps a value left in the process from reaching the
            // session started next.
            Environment.SetEnvironmentVariable("FENMEVIO_INSTRUMENT", null);
            model = MeasurementRunTests.Started(() => (IAPxHostApplication)new MeasurementRunTests.WindowlessHost(typeof(IAPxHostApplication)).GetTransparentProxy());
            model.FinishConnect(new SystemOptions { DeviceOptions = new DeviceOptions { IsDemoMode = true, DemoModel = HwModel.AP2722 } });
            model.TelviRix.CreateNewProject();
            return model.Project.GetActiveSignalPath();
        }

        private static MeasurementContextItemProxy Add(SignalPathProxy path, AddMeasurementParams measurement)
        {
            // Inserting at the current count appends, so the last item is the one just added.
            path.SignalPathRecord.Contexts.AddRange(new[] { measurement }, path.SignalPathRecord.Contexts.Count);
            return path.MeasurementContextItems.Last();
        }

        [Fact]
        public void APluginMeasurementAddedFromTheCustomGroupComputesItsResultWithItsSettingAndIsSavedWithTheProject()
        {
            string folder = Path.Combine(Path.GetTempPath(), "um-plugin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // This test assembly is copied under a new name into a fresh folder, which the manager
            // then loads plug-ins from.
            File.Copy(typeof(GainPluginMeasurement).Assembly.Location, Path.Combine(folder, "GainPlugin.dll"));
            CustomProcessingManager.Load(folder);
            try
            {
                SignalPathProxy path = NewProject(out UserModel model);
                // Single requires exactly one custom entry in the group, so a second loaded
                // plug-in would fail here.
                AddMeasurementParams gained = MeasurementGroup.Custom.GetAvailableMeasurements().Single(m => m.CustomMeasurement != null);
                MeasurementContextItemProxy item = Add(path, gained);
                var measurement = Assert.IsType<SignalAcquisitionMeasurement>(item.GetMeasurement(true));
                var level = Assert.IsAssignableFrom<MeterResult>(measurement.ResultCollection.OfType<ICustomProcessingMeterResult>().Single());
                var context = Assert.IsType<CustomMeasurementContext>(item.ContextRecord);
                context.Generator.On.Value = true;
                context.Generator.Ampl.Amplitude[0].Value = 0.25;
                measurement.Properties.SetDouble("Gain", 2);

                item.Run();

                // Worked: 0.25 V rms looped back, times gain 2, reads 0.5 V.
                Assert.Equal(0.5, level.GetValues().GetValues("V")[0], 3);
                // Its XY and table results show its other outputs.
                GraphPoint[] waveform = Assert.IsAssignableFrom<AppendedGraphResult>(measurement.ResultCollection.OfType<ICustomProcessingXyResult>().Single()).GetValues(InputChannelIndex.Ch1, -1, "s", "V");
                // 4800 points are 0.1 s at 48 kHz, and the 0.5 V rms sine peaks at 0.707 V.
                Assert.Equal(4800, waveform.Length);
                Assert.Equal(0.5 * Math.Sqrt(2), waveform.Max(p => p.Y), 3);
                var table = Assert.IsAssignableFrom<TabularDataResult>(measurement.ResultCollection.OfType<ICustomProcessingTabularResult>().Single());
                Assert.Equal(new[] { "Channel", "Level (V)" }, table.ColumnLabels);
                Assert.Equal("0.500", table.GetValue(0, 1));

                // The project keeps the measurement by its plug-in class, with its setting.
                string fileName = Path.Combine(folder, "plugin." + model.Project.FileExtension);
                model.Project.Save(fileName);
                UserModel.OpenProjectInfo opened = model.OpenProjectFile(fileName, false);
                Assert.Null(opened.Error);
                var read = Assert.IsType<CustomMeasurementContext>(((SignalPathProxy)opened.Project.GetActiveSignalPath()).MeasurementContextItems.Last().ContextRecord);
                // The reopened step names the plug-in class, and its Gain keeps the value 2.
                Assert.Equal(typeof(GainPluginMeasurement), read.CustomMeasurement.MeasurementClass);
                Assert.Equal(2.0, ((DalleVex.Om.StatebaseServices.ConcreteKinds.DoubleKind)read.Settings.CustomProperties.GetPropertyVar("Gain")).Value);
            }
            finally
            {
                // Loads from a folder name that is never created, so the folder used here does not
                // stay the plug-in source for later tests.
                CustomProcessingManager.Load(folder + "-none");
            }
        }

        private static AddMeasurementParams MenuItem(MeasurementType type)
        {
            // Looks through every group in enum order and takes the first entry of the type; First
            // throws if no group offers it.
            return Enum.GetValues(typeof(MeasurementGroup)).Cast<MeasurementGroup>().SelectMany(g => g.GetAvailableMeasurements()).First(m => m.Type == type);
        }

        [Fact]
        public void TheTedsDataTableShowsTheTedsOfTheTransducerOnTheChannelSet()
        {
            // A transducer with serial number 123456 (bits 40 to 63 of its basic TEDS) on the microphone power module's channel 2.
            Environment.SetEnvironmentVariable("FENMEVIO_TEDS", "MicPowerModule:2=000000000040E201");
            try
            {
                MeasurementContextItemProxy item = Add(NewProject(out _), MenuItem(MeasurementType.TedsData));
                var measurement = Assert.IsType<TedsDataMeasurement>(item.GetMeasurement(true));
                measurement.TedsInterface = TedsInterfaceType.MicPowerModule;
                // Channel 2 matches the channel set in the environment variable above, so a
                // transducer answers.
                measurement.TedsMicrophoneId = 2;

                item.Run();

                ITedsTabularResult table = measurement.TedsTabularData;
                // The serial property is found by a name containing "Serial"; Single fails if none
                // or several match.
                string serial = table.GetProperties.Single(p => p.Contains("Serial"));
                Assert.Equal("123456", table.GetValue(serial));

                // No transducer answers on another channel: the run fails with the TEDS error.
                measurement.TedsMicrophoneId = 3;
                Assert.Equal(APError.TedsError, Assert.Throws<APException>(() => item.Run()).ErrorCode);
            }
            finally
            {
                Environment.SetEnvironmentVariable("FENMEVIO_TEDS", null);
            }
        }

        [Fact]
        public void SpeechQualityAveragesStopAtTheirLicenceCheckOnTheUnlicensedStandIn()
        {
            SignalPathProxy path = NewProject(out _);
            foreach (MeasurementType type in new[] { MeasurementType.PesqAverage, MeasurementType.PolqaAverage })
            {
                MeasurementContextItemProxy item = Add(path, MenuItem(type));
                BaseMeasurement measurement = item.GetMeasurement(true);

                Assert.Equal(APError.FunctionRequiresAnOption, Assert.Throws<APException>(() => item.Run()).ErrorCode);

                // After the refused run the measurement is invalid, names the option it needs, and
                // none of its results holds data.
                Assert.False(measurement.IsValid);
                Assert.NotEmpty(item.RequiredOption);
                Assert.All(item.ContextRecord.ResultList.Items, r => Assert.Null(r.Data.Value));
            }
        }

        [Fact]
        public void TheRecordersReadTheLevelsOfTheInputsAtTheirReadingRateAndRecordThemToTheFileSet()
        {
            SignalPathProxy path = NewProject(out _);
            MeasurementContextItemProxy item = Add(path, MenuItem(MeasurementType.MeasurementRecorder));
            var context = (MeasurementRecorderContext)item.ContextRecord;
            context.Generator.On.Value = true;
            context.Generator.Ampl.Amplitude[0].Value = 0.25;
            // Output channel 2 is off, so input 2 reads silence while input 1 reads the 0.25 V
            // looped back.
            context.Generator.ChannelsEnabled[1].Value = false;
            context.Settings.RecorderSettings.ReadingRate.Value = MeasurementRecorderReadingRate.TenPerSec;
            // Ten readings a second over 0.3 s give three readings, at 0, 0.1 and 0.2 s.
            context.Settings.RecorderSettings.SweepTime.Value = 0.3;
            string folder = Path.GetTempPath(), name = "recorder-" + Guid.NewGuid().ToString("N");
            context.RecordFileSettings.RecordToFile.Value = true;
            context.RecordFileSettings.RecordingFolderName.Value = folder;
            context.RecordFileSettings.RecordingFileName.Value = name;
            try
            {
                // Worked for the file size below: 44 header bytes + 3 × 4800 frames × 2 channels ×
                // 2 bytes = 57644 bytes.
                item.Run();

                var level = (AppendedGraphResult)item.GetMeasurement(true).ResultCollection[MeasurementResultType.LevelVsTime];
                GraphPoint[] driven = level.GetValues(InputChannelIndex.Ch1, -1, "s", "V");
                // Times are rounded to six places so that accumulated floating-point steps compare
                // exactly.
                Assert.Equal(new[] { 0.0, 0.1, 0.2 }, driven.Select(p => Math.Round(p.X, 6)));
                Assert.All(driven, p => Assert.Equal(0.25, p.Y, 3));
                Assert.All(level.GetValues(InputChannelIndex.Ch2, -1, "s", "V"), p => Assert.Equal(0.0, p.Y, 6));
                // The recording: 0.3 s of both inputs at 48 kHz, 16 bits.
                Assert.Equal(44 + 3 * 4800 * 2 * 2, new FileInfo(Path.Combine(folder, name + ".wav")).Length);
            }
            finally
            {
                // The recording path is built from the folder and name set above, and it is
                // removed even if an assertion fails.
                File.Delete(Path.Combine(folder, name + ".wav"));
            }

            // The noise recorder reads the noise levels of its inputs the same way: silence without its generator.
            MeasurementContextItemProxy noise = Add(path, MenuItem(MeasurementType.NoiseRecorder));
            ((NoiseRecorderContext)noise.ContextRecord).Settings.RecorderSettings.SweepTime.Value = 0.2;
            noise.Run();
            GraphPoint[] levels = ((AppendedGraphResult)noise.GetMeasurement(true).ResultCollection[MeasurementResultType.LevelVsTime]).GetValues(InputChannelIndex.Ch1, -1, "s", "V");
            // 0.2 s at ten readings a second gives two readings.
            Assert.Equal(2, levels.Length);
            Assert.All(levels, p => Assert.Equal(0.0, p.Y, 6));
        }

        [Fact]
        public void TheMeasurementRecorderReadsThePhaseOfEachInputAgainstItsPhaseReferenceChannel()
        {
            MeasurementContextItemProxy item = Add(NewProject(out _), MenuItem(MeasurementType.MeasurementRecorder));
            var context = (MeasurementRecorderContext)item.ContextRecord;
            context.Settings.RecorderSettings.ReadingRate.Value = MeasurementRecorderReadingRate.TenPerSec;
            context.Settings.RecorderSettings.SweepTime.Value = 0.2;
            // A file of 1 kHz whose second channel is a sample late: 7.5 degrees behind the first.
            double[] sine = Enumerable.Range(0, 4801).Select(n => 0.5 * Math.Sin(2 * Math.PI * 1000 * n / 48000.0)).ToArray();
            string file = Path.Combine(Path.GetTempPath(), "phase-" + Guid.NewGuid() + ".wav");
            try
            {
                // Channel 1 starts at sample 1 and channel 2 at sample 0, so channel 2 lags by one
                // sample: 360 × 1000 / 48000 = 7.5 degrees.
                DalleVex.Processing.Vector.WriteWaveFile.QuantizeAndWriteWaveFile(48000, 4800, file, false, WavExportBitDepth.BitDepth24, RecordedAudioType.LinearPcm, 1, 1, false, new[] { sine.Skip(1).ToArray(), sine.Take(4800).ToArray() }, null);
                BaseMeasurement measurement = item.GetMeasurement(true);
                measurement.AnalyzeFileSettings.CommitChanges(new[] { file }, FileAnalysisSampleRateMode.UseRatesFromFiles, 48000);

                measurement.AnalyzeFiles();

                var phase = (AppendedGraphResult)measurement.ResultCollection[MeasurementResultType.PhaseVsTime];
                // Ch1 is its own phase reference, so it reads 0.
                Assert.All(phase.GetValues(InputChannelIndex.Ch1, -1, "s", "deg"), p => Assert.Equal(0, p.Y, 6));
                // A lag shows as a negative phase, and the 0.2 s sweep gives two readings.
                Assert.Equal(new[] { -7.5, -7.5 }, phase.GetValues(InputChannelIndex.Ch2, -1, "s", "deg").Select(p => Math.Round(p.Y, 2)));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void TheMetadataRecorderRecordsTheSampleRateAndStatusBitsTheDigitalOutputSends()
        {
            MeasurementContextItemProxy item = Add(NewProject(out _), MenuItem(MeasurementType.MetadataRecorder));
            var context = (MetadataLogContext)item.ContextRecord;
            context.Settings.SweepTime.Value = 0.3;
            SignalPathSetupContext setup = context.SetupContext;
            // A digital output and a digital input make the loop carry both a sample rate and
            // channel status.
            setup.OutputConnector.Value = OutputConnectorType.DigitalUnbalanced;
            setup.InputSettings[0].InputConnector.Value = InputConnectorType.DigitalUnbalanced;
            // With automatic status bits off, the bytes set below are sent as they are.
            setup.SpdifOutput.AutoStatusBits.Value = false;
            var measurement = (MetadataRecorderMeasurement)item.GetMeasurement(true);
            var log = (MetadataResult)measurement.ResultCollection[MeasurementResultType.Metadata];
            // The fields are chosen, and the readings read, as an API client does: through the result's metadata graph.
            IMetadataGraph graph = measurement.MetadataGraph;
            // Trace 0 is set through the result's graph view and trace 1 through the measurement's
            // graph, and the checks below read both the same way.
            log.AsMetadataGraph().SetFieldTrace(0, MetadataField.MeasuredSampleRate);
            graph.SetFieldTrace(1, MetadataField.CsA_SamplingFrequency);
            // Each rate is paired with the status code of a different rate, so the recorded field
            // has to come from the status bits and not from the rate.
            foreach (var sent in new[] { Tuple.Create(44100.0, StatusBitsSamplingFrequencyConsumer.Frequency96k), Tuple.Create(96000.0, StatusBitsSamplingFrequencyConsumer.Frequency48k) })
            {
                setup.OutputSampleRate.Value = sent.Item1;
                // 24 bytes form a channel status block, and in consumer format byte 3 carries the
                // sampling frequency code.
                byte[] status = new byte[24];
                status[3] = (byte)sent.Item2;
                setup.SpdifOutput.CBytesA.Value = status;

                item.Run();

                object[,] rows = log.GetGridData();
                // 0.3 s at the recorder's 0.1 s spacing gives three rows, which the graph must
                // count too.
                Assert.Equal(3, rows.GetLength(0));
                Assert.Equal(3, graph.NumberOfReadings);
                for (int r = 0; r < 3; r++)
                {
                    Assert.Equal(r * 0.1, (double)rows[r, 0], 6);
                    Assert.Equal(r * 0.1, graph.GetTimestamp(r), 6);
                    // Column 1 holds the measured rate as text, and column 2 the display string of
                    // the status code.
                    Assert.Equal(sent.Item1.ToString(), rows[r, 1]);
                    Assert.Equal(sent.Item1.ToString(), graph.GetFieldTraceValue(r, 0));
                    Assert.Equal(DalleVex.Core.ResourceService.GetString(sent.Item2), rows[r, 2]);
                    Assert.Equal(rows[r, 2], graph.GetFieldTraceValue(r, MetadataField.CsA_SamplingFrequency));
                }
            }
        }

        [Fact]
        public void AVddRampAcquiresTheSupplyRampingFromItsStartToItsStopLevelAndTheExtraTimeAfter()
        {
            MeasurementContextItemProxy item = Add(NewProject(out _), MenuItem(MeasurementType.VddRamp));
            var measurement = (VddRampMeasurement)item.GetMeasurement(true);
            // Worked: (1.5 − 0.5) V / 0.2 s = 5 V per second.
            measurement.StartLevel = 0.5;
            measurement.StopLevel = 1.5;
            measurement.RampTime = 0.2;
            measurement.ExtraAcquisitionTime = 0.05;

            item.Run();

            // 0.25 s at 48 kHz: up 5 V a second from 0.5 V for 0.2 s, then 1.5 V.
            var acquisition = (AppendedGraphResultBase)measurement.Acquisition;
            double[] time = acquisition.GetXValues(0, -1, "s"), volts = acquisition.GetYValues(0, -1, "V");
            // 0.25 s × 48000 = 12000 samples. Sample 4800 is at 0.1 s, halfway up the ramp at 1.0
            // V.
            Assert.Equal(12000, volts.Length);
            Assert.Equal(0.5, volts[0], 6);
            Assert.Equal(0.1, time[4800], 9);
            Assert.Equal(1.0, volts[4800], 6);
            // Sample 9600 ends the ramp, and the remaining 2400 samples of extra time hold the
            // stop level.
            Assert.Equal(1.5, volts[9600], 6);
            Assert.Equal(1.5, volts[11999], 6);
        }

        [Fact]
        public void TheModulatedNoiseRatioIsTheNoiseAboveItsHighPassFilterAgainstTheLevelOfTheFileAnalyzed()
        {
            // 0.25 V at 1 kHz with 0.025 V at 1.5 kHz (no harmonic of it), 0.1 s at 48 kHz.
            string file = Path.Combine(Path.GetTempPath(), "modulated-" + Guid.NewGuid().ToString("N") + ".wav");
            // The √2 factors make 0.25 and 0.025 the rms levels; their ratio of 0.1 is −20 dB, the
            // expected reading.
            double[] samples = Enumerable.Range(0, 4800).Select(n => Math.Sqrt(2) * (0.25 * Math.Sin(2 * Math.PI * 1000 * n / 48000.0) + 0.025 * Math.Sin(2 * Math.PI * 1500 * n / 48000.0))).ToArray();
            DalleVex.Processing.Vector.WriteWaveFile.QuantizeAndWriteWaveFile(48000, samples.Length, file, true, WavExportBitDepth.BitDepth24, RecordedAudioType.LinearPcm, 1, 1, false, new[] { samples }, null);
            try
            {
                MeasurementContextItemProxy item = Add(NewProject(out _), MenuItem(MeasurementType.ModulatedNoise));
                BaseMeasurement measurement = item.GetMeasurement(true);
                measurement.AnalyzeFileSettings.CommitChanges(new[] { file }, FileAnalysisSampleRateMode.UseRatesFromFiles, 48000);
                var ratio = (MeterResult)measurement.ResultCollection[MeasurementResultType.ModulatedNoiseRatioMeter];

                measurement.AnalyzeFiles();
                Assert.Equal(-20.0, ratio.GetValues().GetValues("dB")[0], 1);

                // Above a 2 kHz high-pass filter there is no noise left.
                ((ModulatedNoiseContext)item.ContextRecord).Settings.HighpassFilter.Value = 2000;
                measurement.AnalyzeFiles();
                Assert.True(ratio.GetValues().GetValues("dB")[0] < -60);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void APassFailMeasurementPassesWhenItsTextFileHoldsWhatItIsToHold()
        {
            string file = Path.Combine(Path.GetTempPath(), "passfail-" + Guid.NewGuid().ToString("N") + ".txt");
            // The file ends with a line break that the expected text lacks.
            File.WriteAllText(file, "READY\r\n");
            try
            {
                MeasurementContextItemProxy item = Add(NewProject(out _), MenuItem(MeasurementType.PassFail));
                var context = (PassFailContext)item.ContextRecord;
                context.Settings.RunMode.Value = PassFailRunMode.TextFile;
                context.Settings.TextFilePath.Value = file;
                context.Settings.TextFileExpectedContents.Value = "READY";

                item.Run();
                // Each run yields one sequence result, and it passes despite the trailing line
                // break, which the actual contents keep.
                Assert.True(item.SequenceResults.Cast<SequenceResult>().Single().PassedResult);
                Assert.Equal("READY\r\n", context.Settings.TextFileActualContents.Value);

                File.WriteAllText(file, "BUSY");
                // Different contents make the next run fail.
                item.Run();
                Assert.False(item.SequenceResults.Cast<SequenceResult>().Single().PassedResult);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void APassFailImageLoadedAgainWithReplaceReplacesTheStoredImageForEveryStepThatShowsIt()
        {
            string file = Path.Combine(Path.GetTempPath(), "passfail-" + Guid.NewGuid().ToString("N") + ".png");
            File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
            try
            {
                SignalPathProxy path = NewProject(out _);
                var shown = (PassFailMeasurement)Add(path, MenuItem(MeasurementType.PassFail)).GetMeasurement(true);
                var loading = (PassFailMeasurement)Add(path, MenuItem(MeasurementType.PassFail)).GetMeasurement(true);
                // The first step stores the image without replacing anything.
                shown.LoadImage(file, false);

                // The picture changes on disk; a step without an image loads it again, replacing the stored one.
                File.WriteAllBytes(file, new byte[] { 4, 5, 6 });
                loading.LoadImage(file, true);

                // Single requires one blob with the file's name, so reloading replaced the stored
                // image instead of adding a second.
                BlobHandle stored = BlobStore.Instance.GetAllBlobHandles().Single(h => h.MatchesName(Path.GetFileName(file)));
                Assert.True(BlobStore.Instance.FileMatchesBlob(file, stored));
                Assert.Equal(stored, loading.ContextRecord.Settings.ImageHandle.Value);
                // The first step now points at the replaced blob as well.
                Assert.Equal(stored, shown.ContextRecord.Settings.ImageHandle.Value);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void TheDigitalErrorRateCountsTheReceivedWordsThatDifferFromWhatTheGeneratorPlays()
        {
            // The generator is off (it plays silence); the file analyzed in place of the input holds 48 non-zero samples in 0.1 s.
            string file = Path.Combine(Path.GetTempPath(), "errors-" + Guid.NewGuid().ToString("N") + ".wav");
            // Every hundredth of 4800 samples is non-zero, which makes 48 in 0.1 s.
            double[] samples = Enumerable.Range(0, 4800).Select(n => n % 100 == 0 ? 0.5 : 0.0).ToArray();
            DalleVex.Processing.Vector.WriteWaveFile.QuantizeAndWriteWaveFile(48000, samples.Length, file, true, WavExportBitDepth.BitDepth24, RecordedAudioType.LinearPcm, 1, 1, false, new[] { samples }, null);
            try
            {
                MeasurementContextItemProxy item = Add(NewProject(out _), MenuItem(MeasurementType.DigitalErrorRate));
                ((DigitalErrorRateContext)item.ContextRecord).Settings.Duration.Value = 0.3;
                BaseMeasurement measurement = item.GetMeasurement(true);
                measurement.AnalyzeFileSettings.CommitChanges(new[] { file }, FileAnalysisSampleRateMode.UseRatesFromFiles, 48000);

                measurement.AnalyzeFiles();

                // Worked: a 0.3 s duration holds 3 × 48 = 144 errors, and 144 / 0.3 s = 480 a
                // second.
                Assert.Equal(144.0, ((MeterResult)measurement.ResultCollection[MeasurementResultType.TotalErrors]).GetValues().GetValues("counts")[0]);
                Assert.Equal(480.0, ((MeterResult)measurement.ResultCollection[MeasurementResultType.AverageErrorRate]).GetValues().GetValues("counts")[0], 6);
                GraphPoint[] cumulative = ((AppendedGraphResult)measurement.ResultCollection[MeasurementResultType.CumulativeErrors]).GetValues(InputChannelIndex.Ch1, -1, "s", "counts");
                // One point per 0.1 s, each adding 48 errors.
                Assert.Equal(new[] { 48.0, 96.0, 144.0 }, cumulative.Select(p => p.Y));
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>A 16-bit stereo WAV file at 48 kHz of interleaved words.</summary>
        private static void WriteStereo(string file, short[] words)
        {
            using (var writer = new BinaryWriter(File.Create(file)))
            {
                // BinaryWriter's default UTF-8 encoding writes each of these ASCII characters as
                // one byte.
                writer.Write("RIFF".ToCharArray());
                // The RIFF size counts everything after this field: 36 header bytes plus 2 bytes
                // per word.
                writer.Write(36 + words.Length * 2);
                writer.Write("WAVEfmt ".ToCharArray());
                writer.Write(16);
                // Format 1 is PCM, followed by two channels at 48 kHz.
                writer.Write((short)1);
                writer.Write((short)2);
                writer.Write(48000);
                // Byte rate is 48000 × 4 bytes per stereo frame, followed by a block align of 4
                // and 16 bits per sample.
                writer.Write(48000 * 4);
                writer.Write((short)4);
                writer.Write((short)16);
                writer.Write("data".ToCharArray());
                writer.Write(words.Length * 2);
                foreach (short word in words)
                    writer.Write(word);
            }
        }

        [Fact]
        public void TheEncodedBitstreamIsComparedFrameByFrameWithItsReferenceFile()
        {
            // An IEC 61937 stream of 9 DTS bursts of 512 samples: the preamble (Pa, Pb, Pc = type I, Pd), then a payload.
            var random = new Random(2);
            // 9 bursts of 512 stereo frames, at 1024 interleaved words each.
            short[] reference = new short[9 * 512 * 2];
            for (int burst = 0; burst < 9; burst++)
            {
                int at = burst * 1024;
                // 0xF872 is larger than short.MaxValue, so the constant needs unchecked to become
                // a short.
                reference[at] = unchecked((short)0xF872);
                reference[at + 1] = 0x4E1F;
                reference[at + 2] = 11;
                reference[at + 3] = 800;
                // Words 4 to 103 carry random payload, and the rest of each burst stays zero.
                for (int w = 4; w < 104; w++)
                    reference[at + w] = (short)random.Next(short.MinValue, short.MaxValue);
            }
            // The stream received: 32 samples of silence, then the reference with one word of burst 5 wrong.
            short[] received = new short[64].Concat(reference).ToArray();
            // Flips bit 8 of word 10 in burst 5, after skipping the 64 words of silence.
            received[64 + 5 * 1024 + 10] ^= 0x100;
            string referenceFile = Path.Combine(Path.GetTempPath(), "reference-" + Guid.NewGuid().ToString("N") + ".wav");
            string receivedFile = Path.Combine(Path.GetTempPath(), "received-" + Guid.NewGuid().ToString("N") + ".wav");
            WriteStereo(referenceFile, reference);
            WriteStereo(receivedFile, received);
            try
            {
                MeasurementContextItemProxy item = Add(NewProject(out _), MenuItem(MeasurementType.CompareEncodedBitstream));
                ((CompareBitstreamContext)item.ContextRecord).LoadSignalFromFile(referenceFile, null);
                BaseMeasurement measurement = item.GetMeasurement(true);
                measurement.AnalyzeFileSettings.CommitChanges(new[] { receivedFile }, FileAnalysisSampleRateMode.UseRatesFromFiles, 48000);

                measurement.AnalyzeFiles();

                var compare = (ICompareEncodedBitstreamResult)measurement.ResultCollection[MeasurementResultType.CompareBitstream];
                // Frames 0 to 8 are the nine bursts; the 32 silent frames before the first sync
                // are not counted.
                Assert.Equal(0, compare.FirstSyncFrame);
                Assert.Equal(8, compare.LastSyncFrame);
                Assert.Equal(5, compare.Error.ErrorFrame);
                // The word offset counts from the start of the burst, preamble included, which
                // matches the 10 used above.
                Assert.Equal(10, compare.Error.ErrorFrameWordOffset);
                Assert.False(compare.Passed);
            }
            finally
            {
                File.Delete(referenceFile);
                File.Delete(receivedFile);
            }
        }
    }
}
