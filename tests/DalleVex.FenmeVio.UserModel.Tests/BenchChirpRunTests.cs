/*
 * Runs the bench mode's chirp-based sweeps and its transfer function on a new demo-mode project's
 * loopback, where the output feeds straight back into the input. A flat level at the generator's
 * amplitude, zero phase and unity gain at the stimulus frequency all follow from that loopback.
 * Each test adds the result it reads before calling Start, because a result added afterwards would
 * not hold the run's data.
 */
using System;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    /// <summary>The bench mode's chirp and transfer function measurements of a new project in demo mode, run on the stand-in's loopback.</summary>
    public class BenchChirpRunTests
    {
        /// <summary>The bench mode of a new project in demo mode.</summary>
        private static BenchMode.BenchMode NewBench()
        {
            // A new project path is prepared before the model is started, so that each test gets a
            // newly created bench mode.
            MeterReadingTests.NewProjectPath();
            return MeasurementRunTests.Started(null).Project.BenchMode;
        }

        /// <summary>Runs a bench chirp measurement of a 1 s chirp at 0.4 V with its Level vs Frequency graph, added as an API client adds it, and checks the graph is flat at 0.4 V.</summary>
        private static void RunsFlatAtThePlayedLevel(ContinuousSweepAnalyzer measurement, ChirpBaseSettingsKind settings)
        {
            // Automatic sweep time is turned off so that the one-second Duration is the value that
            // actually applies.
            settings.AutoSweepTime.Value = false;
            settings.Duration.Value = 1;
            settings.Generator.Ampl.Amplitude[0].Value = 0.4;
            measurement.Results.Add(MeasurementResultType.LevelVsFrequency);

            measurement.Start();

            var level = (AppendedGraphResultBase)measurement.Level;
            // Indices 0 and -1 take the whole graph in Hz; the chirp must cover about 20 Hz to
            // just under 20 kHz with between 100 and 1000 points.
            double[] frequencies = level.GetXValues(0, -1, "Hz");
            Assert.InRange(frequencies.Length, 100, 1000);
            Assert.InRange(frequencies.Min(), 20, 21);
            Assert.InRange(frequencies.Max(), 19000, 20000);
            // On loopback every point should read the played 0.4 V to three decimals.
            Assert.All(level.GetYValues(0, -1, "V"), v => Assert.Equal(0.4, v, 3));
        }

        [Fact]
        public void TheBenchContinuousSweepsLevelIsFlatAtThePlayedLevel()
        {
            BenchMode.BenchMode bench = NewBench();
            RunsFlatAtThePlayedLevel(bench.MeasurementCollection.ContinuousSweepSettings, bench.SetupContext.ContinuousSweepSettings);
        }

        [Fact]
        public void TheBenchAcousticResponsesLevelIsFlatAtThePlayedLevel()
        {
            BenchMode.BenchMode bench = NewBench();
            RunsFlatAtThePlayedLevel(bench.MeasurementCollection.AcousticResponseSettings, bench.SetupContext.AcousticResponseSettings);
        }

        [Fact]
        public void TheBenchContinuousSweepsAddedPhaseReadsThroughItsPhaseGraph()
        {
            BenchMode.BenchMode bench = NewBench();
            ContinuousSweepAnalyzer measurement = bench.MeasurementCollection.ContinuousSweepSettings;
            bench.SetupContext.ContinuousSweepSettings.Generator.Ampl.Amplitude[0].Value = 0.4;
            // Phase is added as a result before Start, which lets the run fill the Phase graph.
            measurement.Results.Add(MeasurementResultType.PhaseVsFrequency);

            measurement.Start();

            var phase = (AppendedGraphResultBase)measurement.Phase;
            double[] degrees = phase.GetYValues(0, -1, "deg");
            Assert.InRange(degrees.Length, 100, 1000);
            // A direct loopback shifts no phase, so every point should read 0 degrees to three
            // decimals.
            Assert.All(degrees, v => Assert.Equal(0, v, 3));
        }

        [Fact]
        public void TheBenchTransferFunctionReadsUnityGainAtItsStimulussFrequency()
        {
            BenchMode.BenchMode bench = NewBench();
            SignalPathSetupContext setup = bench.SetupContext;
            // The transfer function has a generator of its own, which has to be switched on for
            // any stimulus to play.
            setup.TransferFunctionGenerator.On.Value = true;
            setup.TransferFunctionGenerator.Ampl.Amplitude[0].Value = 0.4;
            TransferFunctionSettings measurement = bench.MeasurementCollection.TransferFunctionSettings;
            var magnitude = (AppendedGraphResultBase)measurement.Results.Add(MeasurementResultType.FrfMagnitudeSpectrum);

            measurement.Start();

            double[] frequencies = magnitude.GetXValues(0, -1, "Hz");
            // The bin is the graph point whose frequency lies closest to the generator's clipped
            // frequency.
            int bin = Array.IndexOf(frequencies, frequencies.OrderBy(f => Math.Abs(f - setup.TransferFunctionGenerator.Frequency.Clipped.Value)).First());
            // An empty unit string reads the magnitude as a plain ratio, which should be 1 on
            // loopback at that bin.
            Assert.Equal(1, magnitude.GetYValues(0, -1, "")[bin], 4);
        }
    }
}
