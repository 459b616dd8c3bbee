using System;
using System.IO;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.Common;
using DalleVex.Om.Csm;
using DalleVex.Processing.Vector;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    /// <summary>The meters of measurements added from the menu, read from the stand-in's loopback or from WAV files analyzed in place of the inputs.</summary>
    public class MeterReadingTests : IDisposable
    {
        private const double Rate = 48000;
        private readonly string _file = Path.Combine(Path.GetTempPath(), "meters-" + Guid.NewGuid() + ".wav");

        public void Dispose()
        {
            File.Delete(_file);
        }

        /// <summary>The active signal path of a new project, in demo mode.</summary>
        internal static SignalPathProxy NewProjectPath()
        {
            Environment.SetEnvironmentVariable("FENMEVIO_INSTRUMENT", null);
            UserModel model = MeasurementRunTests.Started(() => (IAPxHostApplication)new MeasurementRunTests.WindowlessHost(typeof(IAPxHostApplication)).GetTransparentProxy());
            model.FinishConnect(new SystemOptions { DeviceOptions = new DeviceOptions { IsDemoMode = true, DemoModel = HwModel.AP2722 } });
            model.TelviRix.CreateNewProject();
            return model.Project.GetActiveSignalPath();
        }

        /// <summary>A measurement of <paramref name="type"/> added from the menu at the end of the active signal path of a new project.</summary>
        internal static MeasurementContextItemProxy Add(MeasurementType type)
        {
            SignalPathProxy path = NewProjectPath();
            AddMeasurementParams item = Enum.GetValues(typeof(MeasurementGroup)).Cast<MeasurementGroup>()
                .SelectMany(g => g.GetAvailableMeasurements()).First(m => m.Type == type);
            path.SignalPathRecord.Contexts.AddRange(new[] { item }, path.SignalPathRecord.Contexts.Count);
            return path.MeasurementContextItems.Last();
        }

        /// <summary>Analyzes a 24-bit WAV file of 0.1 s at 48 kHz, one channel a function of time, in place of the inputs.</summary>
        private BaseMeasurement Analyze(MeasurementContextItemProxy item, params Func<double, double>[] channels)
        {
            WriteWave(_file, channels);
            BaseMeasurement measurement = item.GetMeasurement(true);
            measurement.AnalyzeFileSettings.CommitChanges(new[] { _file }, FileAnalysisSampleRateMode.UseRatesFromFiles, Rate);
            measurement.AnalyzeFiles();
            return measurement;
        }

        /// <summary>Writes a 24-bit WAV file of 0.1 s at 48 kHz, one channel a function of time.</summary>
        internal static void WriteWave(string file, params Func<double, double>[] channels)
        {
            WriteWave(file, Rate, 4800, channels);
        }

        /// <summary>Writes a 24-bit WAV file of <paramref name="count"/> samples at <paramref name="rate"/>, one channel a function of time.</summary>
        internal static void WriteWave(string file, double rate, int count, params Func<double, double>[] channels)
        {
            using (var writer = new BinaryWriter(File.Create(file)))
            {
                int block = 3 * channels.Length;
                writer.Write("RIFF".ToCharArray());
                writer.Write(36 + count * block);
                writer.Write("WAVEfmt ".ToCharArray());
                writer.Write(16);
                writer.Write((short)1);
                writer.Write((short)channels.Length);
                writer.Write((int)rate);
                writer.Write((int)rate * block);
                writer.Write((short)block);
                writer.Write((short)24);
                writer.Write("data".ToCharArray());
                writer.Write(count * block);
                for (int n = 0; n < count; n++)
                {
                    foreach (Func<double, double> channel in channels)
                    {
                        int value = (int)Math.Round(channel(n / rate) * 8388607);
                        writer.Write(new[] { (byte)value, (byte)(value >> 8), (byte)(value >> 16) });
                    }
                }
            }
        }

        internal static Func<double, double> Sine(double rms, double frequency, double phaseDegrees = 0)
        {
            return t => rms * Math.Sqrt(2) * Math.Sin(2 * Math.PI * frequency * t + phaseDegrees * Math.PI / 180);
        }

        internal static double Reading(BaseMeasurement measurement, MeasurementResultType type, string unit, int channel = 0)
        {
            return ((MeterResult)measurement.ResultCollection[type]).GetValues().GetValues(unit)[channel];
        }

        [Fact]
        public void EveryMeasurementOfTheAllListRunsAndItsMetersHoldAReadingAChannel()
        {
            SignalPathProxy path = NewProjectPath();
            AddMeasurementParams[] all = MeasurementGroup.All.GetAvailableMeasurements().Where(m => m.CustomMeasurement == null).ToArray();
            path.SignalPathRecord.Contexts.AddRange(all, path.SignalPathRecord.Contexts.Count);

            foreach (MeasurementContextItemProxy item in path.MeasurementContextItems.Skip(path.MeasurementContextItems.Count() - all.Length))
            {
                try
                {
                    item.Run();
                }
                catch (APException e) when (e.ErrorCode == APError.FunctionRequiresAnOption || e.ErrorCode == APError.TedsError || e.ErrorCode == APError.ReferenceFileCannotBeNone
                    || e.ErrorCode == APError.SetGeneratorLevelForTargetTHDNRatioFailed)
                {
                    // PESQ and POLQA stop at their licence check, TEDS data without a transducer on the stand-in, a bitstream comparison without its reference file,
                    // the maximum output measurements and the regulated sweep at their THD+N target, which the looped-back sine never reaches.
                    continue;
                }
                foreach (ResultKindBase meter in item.ContextRecord.ResultList.Items.Where(r => r.ResultType.DisplayType == ResultDisplayType.Meter && !r.IsDerived))
                    Assert.True(meter.Data.Value is OmMeterDataChannelCollection reading && reading.Length > 0, item.ContextRecord.GetType().Name + " " + meter.ResultType.Name);
            }
        }

        [Fact]
        public void GainIsTheLevelAgainstTheGeneratorOrTheOutputReferenceAndDcLevelReadsAnOffset()
        {
            MeasurementContextItemProxy item = Add(MeasurementType.LevelAndGain);
            var generator = ((LevelAndGainContext)item.ContextRecord).Generator;
            generator.On.Value = true;
            generator.Ampl.Amplitude[0].Value = 0.5;
            item.Run();
            BaseMeasurement measurement = item.GetMeasurement(true);
            Assert.Equal(0.5, Reading(measurement, MeasurementResultType.LevelMeter, "V"), 3);
            Assert.Equal(0.0, Reading(measurement, MeasurementResultType.GainMeter, "dB"), 2);

            // 0.25 V on a 0.1 V offset, read from a file against the output's gain reference of 0.5 V.
            item.ContextRecord.SetupContext.References.AnalogOutput.dBrG.Value = 0.5;
            Func<double, double> sine = Sine(0.25, 1000);
            measurement = Analyze(item, t => 0.1 + sine(t));
            Assert.Equal(-6.02, Reading(measurement, MeasurementResultType.GainMeter, "dB"), 2);
            Assert.Equal(0.25, Reading(measurement, MeasurementResultType.LevelMeter, "V"), 3);
            Assert.Equal(Math.Sqrt(0.25 * 0.25 + 0.1 * 0.1), Reading(measurement, MeasurementResultType.RmsLevelAcPlusDcMeter, "V"), 3);
            Assert.Equal(0.354, Reading(measurement, MeasurementResultType.PeakLevelMeter, "V") - 0.1, 3);

            BaseMeasurement dcLevel = Analyze(Add(MeasurementType.DCLevel), t => 0.1 + sine(t));
            Assert.Equal(0.1, Reading(dcLevel, MeasurementResultType.DcLevelMeter, "V"), 4);

            // The bandpass level is read in 1/24 octave around the generator's 1 kHz.
            Func<double, double> other = Sine(0.1, 5000);
            BaseMeasurement bandpass = Analyze(Add(MeasurementType.BandpassLevel), t => sine(t) + other(t));
            Assert.Equal(0.25, Reading(bandpass, MeasurementResultType.LevelMeter, "V"), 3);

            BaseMeasurement levelRatio = Analyze(Add(MeasurementType.LevelRatio), Sine(0.5, 1000), sine);
            Assert.Equal(-6.02, Reading(levelRatio, MeasurementResultType.LevelRatioMeter, "dB", 1), 2);
        }

        /// <summary>A measurement of <paramref name="type"/> added from the menu, its signal path's output and input digital.</summary>
        internal static MeasurementContextItemProxy AddOnDigitalPath(MeasurementType type)
        {
            MeasurementContextItemProxy item = Add(type);
            SignalPathSetupContext setup = item.ContextRecord.SetupContext;
            setup.OutputConnector.Value = OutputConnectorType.DigitalUnbalanced;
            setup.InputSettings[0].InputConnector.Value = InputConnectorType.DigitalUnbalanced;
            return item;
        }

        [Fact]
        public void OnADigitalSignalPathTheMetersReadTheLevelsInFullScale()
        {
            MeasurementContextItemProxy item = AddOnDigitalPath(MeasurementType.LevelAndGain);
            var generator = ((LevelAndGainContext)item.ContextRecord).Generator;
            generator.On.Value = true;
            generator.Ampl.Amplitude[0].Value = 0.5;
            item.Run();
            BaseMeasurement measurement = item.GetMeasurement(true);
            // The level meter shown in V on an analog path moves to FS.
            Assert.Equal("FS", ((MeterResult)measurement.ResultCollection[MeasurementResultType.LevelMeter]).Unit);
            Assert.Equal(-6.02, Reading(measurement, MeasurementResultType.LevelMeter, "dBFS"), 2);
            Assert.Equal(0.707, Reading(measurement, MeasurementResultType.PeakLevelMeter, "FS", 1), 3);
        }

        [Fact]
        public void OnADigitalSignalPathSweepsSpectraAndWaveformsShowTheirLevelsInFullScale()
        {
            MeasurementContextItemProxy sweep = AddOnDigitalPath(MeasurementType.SteppedLevelSweep);
            var context = (SteppedLevelSweepContext)sweep.ContextRecord;
            context.SweepParams.Points.Value = 4;
            context.Generator.On.Value = true;
            sweep.Run();
            // The generator's steps and the levels looped back, both in FS.
            AppendedGraphResultBase level = XyResultRunTests.Graph(sweep, MeasurementResultType.LevelVsGeneratorLevel);
            Assert.Equal(new[] { -60, -40, -20, 0.0 }, level.GetXValues(0, -1, "dBFS").Select(v => Math.Round(v, 6)));
            Assert.Equal(new[] { 0.001, 0.01, 0.1, 1 }, level.GetYValues(0, -1, "FS").Select(v => Math.Round(v, 6)));

            MeasurementContextItemProxy analyzer = AddOnDigitalPath(MeasurementType.SignalAnalyzer);
            var signalAnalyzer = (SignalAnalyzerContext)analyzer.ContextRecord;
            signalAnalyzer.Settings.FftLength.Value = 48000;
            signalAnalyzer.Generator.On.Value = true;
            signalAnalyzer.Generator.Ampl.Amplitude[0].Value = 0.5;
            analyzer.Run();
            Assert.Equal(-6.02, XyResultRunTests.Graph(analyzer, MeasurementResultType.FFTSpectrum).GetYValues(0, -1, "dBFS").Max(), 2);
            Assert.Equal(0.707, XyResultRunTests.Graph(analyzer, MeasurementResultType.Scope).GetYValues(0, -1, "FS").Max(), 3);
        }

        [Fact]
        public void TheSampleRateMeterOfADigitalInputReadsTheRateItsFrequencyScalingSets()
        {
            MeasurementContextItemProxy item = AddOnDigitalPath(MeasurementType.SampleRate);
            SignalPathSetupContext setup = item.ContextRecord.SetupContext;
            // By the input's rate: the rate of the stream the digital output sends.
            setup.OutputSampleRate.Value = 96000;
            item.Run();
            Assert.Equal(96000, Reading(item.GetMeasurement(true), MeasurementResultType.SampleRateMeter, "Hz"));

            setup.InputFrequencyScalingType.Value = InputFrequencyScalingType.FixedRate;
            setup.FixedInputSampleRate.Value = 44100;
            item.Run();
            Assert.Equal(44100, Reading(item.GetMeasurement(true), MeasurementResultType.SampleRateMeter, "Hz"));
        }

        [Fact]
        public void ADcLevelIsReadOverItsAcquisitionTime()
        {
            MeasurementContextItemProxy item = Add(MeasurementType.DCLevel);
            ((DCLevelContext)item.ContextRecord).Settings.AcquisitionTime.Value = 0.5;
            // 0.1 V for the first 0.1 s, 0.4 V after: over 0.5 s the DC level is 0.34 V.
            double[] steps = Enumerable.Range(0, 48000).Select(n => n < 4800 ? 0.1 : 0.4).ToArray();
            WriteWaveFile.QuantizeAndWriteWaveFile(48000, steps.Length, _file, false, WavExportBitDepth.BitDepth24, RecordedAudioType.LinearPcm, 1, 1, false, new[] { steps }, null);
            BaseMeasurement measurement = item.GetMeasurement(true);
            measurement.AnalyzeFileSettings.CommitChanges(new[] { _file }, FileAnalysisSampleRateMode.UseRatesFromFiles, Rate);

            measurement.AnalyzeFiles();

            Assert.Equal(0.34, Reading(measurement, MeasurementResultType.DcLevelMeter, "V"), 4);
        }

        [Fact]
        public void TheLevelMeterReadsThroughTheMeasurementsCcirWeighting()
        {
            MeasurementContextItemProxy item = Add(MeasurementType.LevelAndGain);
            item.ContextRecord.WeightingFilter.Value = WeightingFilterType.wt_Ccir;
            BaseMeasurement measurement = Analyze(item, Sine(0.1, 1000), Sine(0.1, 6300));
            Assert.Equal(0.1, Reading(measurement, MeasurementResultType.LevelMeter, "V", 0), 4);
            // ITU-R 468: +12.2 dB at 6.3 kHz against 1 kHz.
            Assert.Equal(12.2, 20 * Math.Log10(Reading(measurement, MeasurementResultType.LevelMeter, "V", 1) / 0.1), 1);
        }

        [Fact]
        public void CrosstalkIsTheUndrivenChannelsLevelAtTheDrivenFrequencyAndPhaseIsAgainstTheReferenceChannel()
        {
            MeasurementContextItemProxy crosstalk = Add(MeasurementType.CrosstalkOneChannelDriven);
            ((CrosstalkOneChannelDrivenContext)crosstalk.ContextRecord).Generator.ChannelsEnabled[1].Value = false;
            Func<double, double> leak = Sine(0.0005, 1000, 45), other = Sine(0.1, 3000);
            BaseMeasurement measurement = Analyze(crosstalk, Sine(0.5, 1000), t => leak(t) + other(t));
            Assert.Equal(-60.0, Reading(measurement, MeasurementResultType.CrosstalkMeter, "dB", 1), 1);

            BaseMeasurement phase = Analyze(Add(MeasurementType.InterchannelPhase), Sine(0.5, 1000), Sine(0.2, 1000, 30));
            Assert.Equal(0.0, Reading(phase, MeasurementResultType.PhaseMeter, "deg", 0), 2);
            Assert.Equal(30.0, Reading(phase, MeasurementResultType.PhaseMeter, "deg", 1), 2);
        }

        [Fact]
        public void SignalToNoiseDynamicRangeAndPsrReadTheNoiseAgainstTheSignal()
        {
            var random = new Random(2);
            double[] noise = Enumerable.Range(0, 4800).Select(n => (random.NextDouble() - 0.5) * Math.Sqrt(12)).ToArray();
            Func<double, double> signal = Sine(0.5, 1000), low = Sine(0.0005, 1000);
            BaseMeasurement snr = Analyze(Add(MeasurementType.SignalToNoiseRatio), t => signal(t) + 0.0005 * noise[(int)Math.Round(t * Rate)]);
            Assert.Equal(60.0, Reading(snr, MeasurementResultType.SignalToNoiseRatioMeter, "dB"), 1);

            // The file holds the signal at the generator's level ratio (-60 dB): the full level is 0.5 V, the noise 5 uV.
            BaseMeasurement dynamicRange = Analyze(Add(MeasurementType.DynamicRange), t => low(t) + 0.000005 * noise[(int)Math.Round(t * Rate)]);
            Assert.Equal(100.0, Reading(dynamicRange, MeasurementResultType.DynamicRangeMeter, "dB"), 0);

            // The supply's 0.1 V at 1 kHz comes out as 1 mV, with the noise: PSR 40 dB, PSR+N counts the noise too.
            Func<double, double> ripple = Sine(0.001, 1000);
            BaseMeasurement psr = Analyze(Add(MeasurementType.Psr), t => ripple(t) + 0.0005 * noise[(int)Math.Round(t * Rate)]);
            Assert.Equal(40.0, Reading(psr, MeasurementResultType.PsrMeter, "dB"), 0);
            Assert.Equal(-20 * Math.Log10(Math.Sqrt(0.001 * 0.001 + 0.0005 * 0.0005) / 0.1), Reading(psr, MeasurementResultType.PsrPlusNMeter, "dB"), 0);
        }

        [Fact]
        public void APsrMeterPlaysThePulseItsGeneratorTypeNamesAndReadsTheOutputAgainstIt()
        {
            MeasurementContextItemProxy item = Add(MeasurementType.Psr);
            var context = (PsrContext)item.ContextRecord;
            context.Settings.GeneratorType.Value = PsrGeneratorType.Pulse250;
            context.Settings.DcVoltage.Value = 0.5;
            MeasurementResultType[] meters = { MeasurementResultType.PsrMeter, MeasurementResultType.PsrrMeter, MeasurementResultType.PsrPlusNMeter, MeasurementResultType.PsrrPlusNMeter };

            // Looped back, the output is the supply's pulse itself.
            context.IsGeneratorOn.Value = true;
            item.Run();
            Assert.All(meters, m => Assert.Equal(0, Reading(item.GetMeasurement(true), m, "dB"), 6));

            // The supply's 0.1 V pulse at 1 kHz, high a quarter of each period, comes out at a tenth on the DC: 20 dB on each meter.
            BaseMeasurement psr = Analyze(item, t => 0.5 + 0.01 * ((t * 1000 + 1e-9) % 1 < 0.25 ? Math.Sqrt(3) : -1 / Math.Sqrt(3)));
            Assert.All(meters, m => Assert.Equal(20, Reading(psr, m, "dB"), 2));
        }

        [Fact]
        public void ImdReadsTheProductsOfTheGeneratorsTwoTonesStandard()
        {
            MeasurementContextItemProxy item = Add(MeasurementType.Imd);
            // The generator's SMPTE tones as it starts (60 Hz and 7 kHz at 4:1), looped back clean: no products.
            ((ImdContext)item.ContextRecord).Generator.On.Value = true;
            item.Run();
            Assert.InRange(Reading(item.GetMeasurement(true), MeasurementResultType.ImdRatioMeter, "dB"), -400, -100);

            Func<double, double> low = Sine(0.4, 60), high = Sine(0.1, 7000), below = Sine(0.0005, 6940), above = Sine(0.0005, 7060);
            BaseMeasurement smpte = Analyze(item, t => low(t) + high(t) + below(t) + above(t));
            Assert.Equal(-43.0, Reading(smpte, MeasurementResultType.ImdRatioMeter, "dB"), 1);

            ((ImdContext)item.ContextRecord).Generator.ImdType.Value = IMDType.DFD;
            Func<double, double> f1 = Sine(0.25, 18000), f2 = Sine(0.25, 19000), difference = Sine(0.0005, 1000);
            BaseMeasurement dfd = Analyze(item, t => f1(t) + f2(t) + difference(t));
            Assert.Equal(-60.0, Reading(dfd, MeasurementResultType.ImdRatioMeter, "dB"), 1);
        }

        [Fact]
        public void DimReadsTheProductsOfTheSquareWithTheSineAgainstTheSine()
        {
            MeasurementContextItemProxy item = Add(MeasurementType.DimImd);
            // The generator's DIM 30 square (3.15 kHz) and sine (15 kHz), looped back clean: no products.
            var context = (DimContext)item.ContextRecord;
            context.Generator.On.Value = true;
            item.Run();
            Assert.InRange(Reading(item.GetMeasurement(true), MeasurementResultType.DimRatioMeter, "dB"), -400, -100);

            // A file of the square (its harmonics below 24 kHz) and the sine 4:1 peak to peak, with U4 (f2 - 4 f1,
            // 2.4 kHz) and U1 (f2 - f1, 11.85 kHz) each at 1 % of the sine: U1 to U9 read both, U4 and U5 the one.
            Func<double, double> square = t => 0.4 * 4 / Math.PI * new[] { 1, 3, 5, 7 }.Sum(k => Math.Sin(2 * Math.PI * k * 3150 * t) / k);
            Func<double, double> sine = Sine(0.1 / Math.Sqrt(2), 15000), u4 = Sine(0.001 / Math.Sqrt(2), 2400), u1 = Sine(0.001 / Math.Sqrt(2), 11850);
            BaseMeasurement dim = Analyze(item, t => square(t) + sine(t) + u4(t) + u1(t));
            Assert.Equal(20 * Math.Log10(0.01 * Math.Sqrt(2)), Reading(dim, MeasurementResultType.DimRatioMeter, "dB"), 1);
            context.Settings.MeasurementMode.Value = DimMode.U4U5;
            dim.AnalyzeFiles();
            Assert.Equal(-40.0, Reading(dim, MeasurementResultType.DimRatioMeter, "dB"), 1);
        }

        [Fact]
        public void TheThdNMetersReadTheHarmonicAndTheNoiseOfAFile()
        {
            Func<double, double> fundamental = Sine(0.5, 1000), second = Sine(0.005, 2000);
            var random = new Random(1);
            double[] noise = Enumerable.Range(0, 4800).Select(n => (random.NextDouble() - 0.5) * 0.0005 * Math.Sqrt(12)).ToArray();
            BaseMeasurement thdN = Analyze(Add(MeasurementType.ThdN), t => fundamental(t) + second(t) + noise[(int)Math.Round(t * Rate)]);

            Assert.Equal(-40.0, Reading(thdN, MeasurementResultType.ThdRatioMeter, "dB"), 1);
            Assert.Equal(0.005, Reading(thdN, MeasurementResultType.ThdLevelMeter, "V"), 4);
            GraphPoint[] products = ((IVerticalBarGraph)thdN.ResultCollection[MeasurementResultType.DistortionProductLevelMeter]).GetValues(InputChannelIndex.Ch1, "H", "V");
            Assert.Equal(0.005, products.Single(p => p.X == 2).Y, 4);
            Assert.True(products.Single(p => p.X == 3).Y < 1e-4);
            // The noise is white over the 24 kHz band: 0.5 mV in all, and THD+N adds it to the harmonic.
            Assert.Equal(0.0005, Reading(thdN, MeasurementResultType.NoiseLevelMeter, "V"), 4);
            Assert.Equal(Math.Sqrt(0.005 * 0.005 + 0.0005 * 0.0005), Reading(thdN, MeasurementResultType.ThdNLevelMeter, "V"), 4);
            Assert.Equal(1.0, Reading(thdN, MeasurementResultType.ThdNRatioMeter, "%"), 1);
        }

        [Fact]
        public void AReadingAskedInAnUnknownUnitIsRefusedNamingTheUnit()
        {
            var thdN = (IThdNMeasurement)Analyze(Add(MeasurementType.ThdN), Sine(0.5, 1000));
            var error = Assert.Throws<APException>(() => thdN.ThdNRatio.GetValues("furlongs"));
            Assert.Equal(APError.UnitError, error.ErrorCode);
            Assert.Equal("'furlongs' is not a valid unit.", error.Message);
        }
    
        [Fact]
        public void ALevelReadingSettlesOnTheLevelTheSignalSettlesTo()
        {
            // A 1 kHz sine falling from 0.6 V to 0.2 V (time constant 50 ms) over a 1 s file. Settled as the
            // measurement's flat 1 % settling sets, readings of 0.1 s from 20 ms on follow the file until two in
            // a row agree within 1 %: the fourth, from 0.32 s, at 0.2003 V. Unsettled, the first 0.1 s reads 0.385 V.
            Func<double, double> sine = Sine(1, 1000);
            WriteWave(_file, Rate, 48000, t => (0.2 + 0.4 * Math.Exp(-t / 0.05)) * sine(t));
            BaseMeasurement measurement = Add(MeasurementType.LevelAndGain).GetMeasurement(true);
            measurement.AnalyzeFileSettings.CommitChanges(new[] { _file }, FileAnalysisSampleRateMode.UseRatesFromFiles, Rate);

            measurement.AnalyzeFiles();
            Assert.Equal(0.2003, Reading(measurement, MeasurementResultType.LevelMeter, "V"), 4);

            foreach (SettlingParameters settling in measurement.SettlingParameters.ToArray())
                settling.Enabled = false;
            measurement.AnalyzeFiles();
            Assert.Equal(0.3853, Reading(measurement, MeasurementResultType.LevelMeter, "V"), 4);
        }
}
}
