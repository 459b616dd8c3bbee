/*
 * Runs transfer function and continuous sweep measurements and checks what they read. Each runs
 * either on the loopback set up by MeterReadingTests.Add or on WAV files written by
 * XyResultRunTests.AnalyzeFile. The tests cover the noise shapes the generator plays, the
 * magnitude and phase of a two-tap filter, the per-input delay meter and the chirp frequency shift
 * meter. Two helpers are shared. Meter makes sure a meter result exists before reading it.
 * LoopedBackNoise sets the generator's noise, runs once and returns the first input's acquired
 * waveform in volts.
 */
using System;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Results;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    /// <summary>The transfer function's noise stimulus and delay, and a chirp's frequency shift, on the stand-in's loopback or read from a WAV file.</summary>
    public class StimulusResponseRunTests
    {
        /// <summary>The measurement's meter of the type, added to its results where it has none.</summary>
        private static MeterResult Meter(MeasurementContextItemProxy item, MeasurementResultType type)
        {
            // The meter is added only when the context's result list holds none of that type, so
            // calling Meter twice never adds a duplicate.
            if (!item.ContextRecord.ResultList.Items.Any(r => r.ResultType == type))
                item.GetMeasurement(true).ResultCollection.Add(type);
            return (MeterResult)item.GetMeasurement(true).ResultCollection[type];
        }

        /// <summary>A transfer function whose generator plays its noise of the shape given at 0.2 V, and what its first input heard of it on the loopback.</summary>
        private static double[] LoopedBackNoise(MeasurementContextItemProxy item, NoiseShape shape)
        {
            var context = (TransferFunctionContext)item.ContextRecord;
            context.Generator.On.Value = true;
            context.Generator.Ampl.Amplitude[0].Value = 0.2;
            context.Generator.NoiseShape.Value = shape;
            item.Run();
            // A new run replaces the previous one, so each call returns the waveform of the shape
            // just set.
            return XyResultRunTests.Graph(item, MeasurementResultType.AcquiredWaveform).GetYValues(0, -1, "V");
        }

        [Fact]
        public void TheTransferFunctionsNoiseMeasuresAFiltersResponseOverTheWholeBand()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.TransferFunction);
            // Returns the PSD summed over the octave from 4 kHz to 8 kHz, divided by the sum over
            // 250 Hz to 500 Hz. These octaves are four octaves apart. Pink noise, with equal power
            // per octave, gives about 1. White noise, whose power grows with bandwidth, gives 4000
            // / 250 = 16.
            Func<double> highToLowOctave = () =>
            {
                AppendedGraphResultBase density = XyResultRunTests.Graph(item, MeasurementResultType.PowerSpectralDensity);
                double[] frequencies = density.GetXValues(0, -1, "Hz"), psd = density.GetYValues(0, -1, "");
                Func<double, double> octave = from => Enumerable.Range(0, psd.Length).Where(k => frequencies[k] >= from && frequencies[k] < 2 * from).Sum(k => psd[k]);
                return octave(4000) / octave(250);
            };
            LoopedBackNoise(item, NoiseShape.Pink);
            Assert.Equal(1, highToLowOctave(), 1);

            double[] noise = LoopedBackNoise(item, NoiseShape.White);
            // The rms of the looped-back white noise (the square root of the mean square) must
            // match the 0.2 V set, to 2 decimals.
            Assert.Equal(0.2, Math.Sqrt(noise.Average(v => v * v)), 2);
            Assert.Equal(16, highToLowOctave(), 0);
            // A two-tap average y[i] = (x[i] + x[i-1]) / 2, with x[-1] taken as 0. Its response is
            // cos(π·f/48000) in magnitude and -180·f/48000 degrees in phase, a delay of half a
            // sample. At 12 kHz that is cos(π/4) ≈ 0.707 and -45°; at 18 kHz it is ≈ 0.383 and
            // -67.5°.
            double[] averaged = noise.Select((v, i) => (v + (i > 0 ? noise[i - 1] : 0)) / 2).ToArray();
            // The file's first channel is the raw noise and the second is its averaged copy. The
            // magnitude and phase graphs below are read on channel index 1.
            XyResultRunTests.AnalyzeFile(item, noise, averaged);

            AppendedGraphResultBase magnitude = XyResultRunTests.Graph(item, MeasurementResultType.FrfMagnitudeSpectrum);
            double[] bins = magnitude.GetXValues(1, -1, "Hz"), gain = magnitude.GetYValues(1, -1, ""), phase = XyResultRunTests.Graph(item, MeasurementResultType.FrfPhaseSpectrum).GetYValues(1, -1, "deg");
            foreach (double f in new[] { 100.0, 1000, 6000, 12000, 18000 })
            {
                // Finds the bin nearest f: it orders the bins by distance to f, takes the first
                // and looks up that value's index.
                int k = Array.IndexOf(bins, bins.OrderBy(b => Math.Abs(b - f)).First());
                // The gain at the nearest bin must be within 0.001 of the filter's cosine, and the
                // phase within 0.05° of its linear phase.
                Assert.InRange(gain[k] - Math.Cos(Math.PI * bins[k] / 48000), -1e-3, 1e-3);
                Assert.InRange(phase[k] + 180 * bins[k] / 48000, -0.05, 0.05);
            }
        }

        [Fact]
        public void TheTransferFunctionsDelayMeterReadsEachInputsDelayAgainstTheGenerator()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.TransferFunction);
            double[] noise = LoopedBackNoise(item, NoiseShape.White);
            // Shifts the noise right by lag samples and fills the start with zeros, keeping the
            // length. The end of the noise is dropped, not wrapped.
            Func<int, double[]> delayed = lag => noise.Select((v, i) => i >= lag ? noise[i - lag] : 0).ToArray();

            // Lags of 24 and 120 samples in a 48 kHz file are 0.5 ms and 2.5 ms, the delays
            // asserted for the two inputs.
            XyResultRunTests.AnalyzeFile(item, delayed(24), delayed(120));

            double[] delays = Meter(item, MeasurementResultType.DelaySecondsMeter).GetValues().GetValues("s");
            Assert.Equal(0.5e-3, delays[0], 9);
            Assert.Equal(2.5e-3, delays[1], 9);
        }

        [Fact]
        public void AChirpsFrequencyShiftMeterReadsHowMuchFasterAFilePlaysTheChirp()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.ContinuousSweep);
            ChirpBaseSettingsKind settings = ((ContinuousSweepContext)item.ContextRecord).Settings;
            settings.AutoSweepTime.Value = false;
            settings.Duration.Value = 1;
            // The reference chirp: 1 s at peak 0.5, made at the generator's 48 kHz.
            double[] chirp = settings.Generator.MakeChirp(1, 0.5);
            // At a rate of 48000 / 1.001 Hz the same 1 s sweep takes about 47952 samples. Played
            // in a 48 kHz file it lasts 0.999 s, so every frequency comes 1.001 times higher, the
            // 0.1 % asserted on the second channel.
            settings.Generator.SampleRate.Value = 48000 / 1.001;
            // 48 zeros bring the faster chirp from about 47952 samples to the 48000 of the
            // reference chirp. AnalyzeFile takes the file's length from the first channel.
            double[] faster = settings.Generator.MakeChirp(1, 0.5).Concat(new double[48]).ToArray();
            // The rate is set back to 48 kHz before the meter is fetched and the file is analyzed.
            settings.Generator.SampleRate.Value = 48000;
            MeterResult shift = Meter(item, MeasurementResultType.FrequencyShiftMeter);

            XyResultRunTests.AnalyzeFile(item, chirp, faster);

            double[] percent = shift.GetValues().GetValues("%");
            // The reference channel reads no shift, to 4 decimals.
            Assert.Equal(0, percent[0], 4);
            Assert.Equal(0.1, percent[1], 3);
        }
    }
}
