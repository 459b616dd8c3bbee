using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using Moq;
using Xunit;
using Api = DalleVex.API;

namespace DalleVex.API3.Tests
{
    public class WrapperTests
    {
        // Wrappers are made by other wrappers only, through their internal constructor.
        static T Wrap<T>(object inner) =>
            (T)Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { inner }, null);

        [Fact]
        public void SettingsPassThroughToTheObjectBehindUnderTheSameNames()
        {
            var inner = new Mock<Api.ITedsConnectionSettings>().SetupAllProperties().Object;
            var settings = Wrap<TedsConnectionSettings>(inner);

            settings.Interface = TedsInterfaceType.MicPowerModule;
            settings.Source = TransducerTedsChannel.Mic2Unbalanced;
            settings.MicrophoneId = 1;
            Assert.Equal(Api.TedsInterfaceType.MicPowerModule, inner.Interface);
            Assert.Equal(Api.TransducerTedsChannel.Mic2Unbalanced, inner.Source);
            Assert.Equal(1, inner.MicrophoneId);

            inner.Interface = Api.TedsInterfaceType.TelviRix1701;
            inner.Source = Api.TransducerTedsChannel.Mic1Unbalanced;
            Assert.Equal(TedsInterfaceType.TelviRix1701, settings.Interface);
            Assert.Equal(TransducerTedsChannel.Mic1Unbalanced, settings.Source);
        }

        // Result and meter types are classes in DalleVex.API and enums here; they cross by name.
        // AcquiredWaveform stands past the three POLQA kinds that only DalleVex.API numbers.
        [Fact]
        public void ResultAndMeterTypesCrossByName()
        {
            var graph = new Mock<Api.ISequenceResultGraph>();
            graph.Setup(g => g.ViewType).Returns(Api.MeasurementResultType.AcquiredWaveform);
            Assert.Equal(MeasurementResultTypeEnum.AcquiredWaveform, Wrap<SequenceResultGraph>(graph.Object).ViewType);

            var results = new Mock<Api.ISequenceResultCollection>();
            results.Setup(r => r.ContainsResult(Api.MeasurementResultType.AcquiredWaveform)).Returns(true);
            Assert.True(Wrap<SequenceResultCollection>(results.Object).ContainsResult(MeasurementResultTypeEnum.AcquiredWaveform));

            var meters = new Mock<Api.IBenchModeMeterCollection>();
            meters.Setup(m => m.GetMeterType(2)).Returns(Api.BenchModeMeterType.ThdNRatioMeter);
            var collection = Wrap<BenchModeMeterCollection>(meters.Object);
            Assert.Equal(BenchModeMeterTypeEnum.ThdNRatioMeter, collection.GetMeterType(2));
            collection.Add(BenchModeMeterTypeEnum.BitsMeter);
            meters.Verify(m => m.Add(Api.BenchModeMeterType.BitsMeter));
        }

        // APColor carries System.Drawing colors to the API objects; each named color is the one of its name.
        [Fact]
        public void NamedColorsReachTheObjectBehindAsTheDrawingColorOfTheirName()
        {
            var inner = new Mock<Api.IGraphFont>().SetupAllProperties().Object;
            var font = Wrap<GraphFont>(inner);
            foreach (APColorEnum name in Enum.GetValues(typeof(APColorEnum)))
            {
                font.Color = new APColor(name);
                Assert.Equal(Color.FromName(name.ToString()).ToArgb(), inner.Color.ToArgb());
                Assert.Equal(inner.Color.ToArgb(), font.Color.ToArgb());
            }
        }

        // A measurement never added to a sequence has no sequence measurement: the script reads null.
        [Fact]
        public void AMeasurementOutsideASequenceHasNoSequenceMeasurement()
        {
            var measurement = new Mock<Api.IPolqaMeasurement>();
            Assert.Null(Wrap<PolqaMeasurement>(measurement.Object).SequenceMeasurement);
        }

        // A script's For Each over a sequence gives the signal paths as the indexer gives them.
        [Fact]
        public void ForEachGivesTheWrappersTheIndexerGives()
        {
            var path = new Mock<Api.ISignalPath>();
            path.Setup(p => p.Name).Returns("Signal Path1");
            var sequence = new Mock<Api.ISequence>();
            sequence.Setup(s => s.Count).Returns(1);
            sequence.Setup(s => s[0]).Returns(path.Object);
            sequence.Setup(s => s.GetEnumerator()).Returns(() => new[] { path.Object }.GetEnumerator());

            var names = new List<string>();
            foreach (SignalPath item in Wrap<Sequence>(sequence.Object))
                names.Add(item.Name);
            Assert.Equal(new[] { "Signal Path1" }, names);
        }
    }
}
