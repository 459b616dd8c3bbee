using System;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Results;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    /// <summary>A multitone analyzer inserted in a new project's signal path, as the API inserts a measurement of its type, on the stand-in's loopback.</summary>
    public class MultitoneAnalyzerRunTests
    {
        [Fact]
        public void TheLoopedBackMultitoneReadsEachToneAtItsShareOfTheGeneratorsLevelWithFlatGainAndNoDeviation()
        {
            SignalPathProxy path = MeterReadingTests.NewProjectPath();
            path.Insert(path.SignalPathRecord.Contexts.Count, MeasurementType.MultitoneAnalyzer);
            MeasurementContextItemProxy item = path.MeasurementContextItems.Last();
            var context = (MultitoneContext)item.ContextRecord;
            context.Generator.On.Value = true;
            context.Generator.Ampl.Amplitude[0].Value = 0.4;

            item.Run();

            // The default signal's 32 tones of equal amplitude share the generator's 0.4 V rms.
            AppendedGraphResultBase level = XyResultRunTests.Graph(item, MeasurementResultType.LevelVsFrequency);
            double[] frequencies = level.GetXValues(0, -1, "Hz");
            Assert.Equal(32, frequencies.Length);
            Assert.InRange(frequencies.First(), 19, 21);
            Assert.InRange(frequencies.Last(), 19900, 20100);
            Assert.All(level.GetYValues(1, -1, "V"), v => Assert.Equal(0.4 / Math.Sqrt(32), v, 6));
            Assert.All(XyResultRunTests.Graph(item, MeasurementResultType.GainVsFrequency).GetYValues(0, -1, "dB"), v => Assert.Equal(0, v, 6));
            Assert.All(XyResultRunTests.Graph(item, MeasurementResultType.PhaseVsFrequency).GetYValues(1, -1, "deg"), v => Assert.Equal(0, v, 6));
            var tones = (MeterResult)item.GetMeasurement(true).ResultCollection[MeasurementResultType.ToneRmsLevelMeter];
            Assert.All(tones.GetValues().GetValues("V"), v => Assert.Equal(0.4, v, 6));
            var deviation = (MeterResult)item.GetMeasurement(true).ResultCollection[MeasurementResultType.DeviationMeter];
            Assert.All(deviation.GetValues().GetValues("dB"), v => Assert.Equal(0, v, 6));
            var tdn = (MeterResult)item.GetMeasurement(true).ResultCollection[MeasurementResultType.TdPlusNRatioMeter];
            Assert.All(tdn.GetValues().GetValues("dB"), v => Assert.InRange(v, -400, -100));
        }
    }
}
