/*
 * Checks measurement contexts on the first signal path: settings that change together through
 * CommitMultipleChanges, every context type surviving a project round trip, clipping of generator
 * frequency, phase and level, the waveform list, and measurement filters. It also holds helpers
 * the other test classes share. AddContext creates and adds a context of the expected type, and
 * Write serializes the whole state under an OmEnvelope root. ReadBack re-initializes OmManager,
 * reads that XML and writes again, so equal strings mean a lossless round trip.
 */
using System.Linq;
using System.Xml;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    public class MeterContextTests
    {
        public MeterContextTests()
        {
            OmManager.Initialize(null);
        }

        /// <summary>
        /// This is read through OmManager.Instance on every use, so after ReadBack it names the
        /// newly read path rather than the earlier one.
        /// </summary>
        private static SignalPathKind Path => OmManager.Instance.Statebase.SignalPaths[0];

        internal static T AddContext<T>(MeasurementType type)
            where T : MeasurementContextKind
        {
            // Assert.IsType both checks that Create made a T and casts the result to it; Add then
            // puts the context on the path, where it is saved with the project.
            var context = Assert.IsType<T>(Path.Contexts.Create(type));
            Path.Contexts.Add(context);
            return context;
        }

        internal static string Write()
        {
            var document = new XmlDocument();
            XmlElement envelope = document.CreateElement("OmEnvelope");
            document.AppendChild(envelope);
            OmManager.Instance.SerializeToXml(envelope, new XmlProtectedDocument(document));
            return document.OuterXml;
        }

        /// <summary>Reads the XML into a new project and returns what the new project writes.</summary>
        internal static string ReadBack(string written)
        {
            OmManager.Initialize(null);
            var document = new XmlDocument();
            document.LoadXml(written);
            OmManager.Instance.DeserializeFromXml(document.DocumentElement.FirstChild, 1, OmManager.Instance.Statebase);
            return Write();
        }

        [Fact]
        public void BandpassLevelSettingsChangeNotifyAndRoundTripThroughTheProject()
        {
            var context = AddContext<BandpassLevelContext>(MeasurementType.BandpassLevel);
            int selectivityEvents = 0, activeEvents = 0;
            context.Settings.Selectivity.ValueChanged += (s, e) => selectivityEvents++;
            context.Settings.RectangularBandMinFreq.ActiveChanged += (s, e) => activeEvents++;
            Assert.False(context.Settings.RectangularBandMinFreq.IsActive());

            // The five changes are committed as one batch: Selectivity passes through Octave3 to
            // RectangularBand, yet its event fires only once, and the band's minimum frequency
            // becomes active once.
            OmManager.Instance.CommitMultipleChanges(new StatebaseChange[]
            {
                new ScalarChange(context.Settings.Selectivity, BandpassSelectivityType.Octave3),
                new ScalarChange(context.Settings.Selectivity, BandpassSelectivityType.RectangularBand),
                new ScalarChange(context.Settings.RectangularBandMaxFreq, 8000.0),
                new ScalarChange(context.Generator.Frequency.Variable, 2500.0),
                new ScalarChange(context.Settling[DalleVex.Om.SettlingParametersType.Level].PercentTolerance, 0.5),
            });

            Assert.Equal(1, selectivityEvents);
            Assert.Equal(1, activeEvents);
            Assert.True(context.Settings.RectangularBandMinFreq.IsActive());
            // A context's SetupContext is the same object as its path's SignalPathSetup.
            Assert.Same(Path.SignalPathSetup, context.SetupContext);
            string written = Write();

            Assert.Equal(written, ReadBack(written));
            // The index is 1 because the path already holds one context before AddContext, and the
            // new context follows it.
            var read = Assert.IsType<BandpassLevelContext>(Path.Contexts[1]);
            Assert.Equal(BandpassSelectivityType.RectangularBand, read.Settings.Selectivity.Value);
            Assert.Equal(8000.0, read.Settings.RectangularBandMaxFreq.Value);
            // The frequency set on Variable reads back through Clipped unchanged, since 2500 lies
            // inside the range.
            Assert.Equal(2500.0, read.Generator.Frequency.Clipped.Value);
            Assert.Equal(0.5, read.SettlingItems.Single().Settler.PercentTolerance.Value);
        }

        [Fact]
        public void EveryMeasurementTypeMakesItsContextAndReadsItBack()
        {
            // KindFactoryTypes gives one type for each concrete context class, sorted, so the
            // expected order is stable from run to run.
            var types = KindFactoryTypes().ToList();
            foreach (MeasurementType type in types)
                Path.Contexts.Add(Path.Contexts.Create(type));
            string written = Write();

            Assert.Equal(written, ReadBack(written));
            // Skip(1) passes over the context the path starts with; the rest must come back in the
            // order they were added.
            Assert.Equal(types, Path.Contexts.Items.Skip(1).Select(c => c.ContextType));
        }

        internal static System.Collections.Generic.IEnumerable<MeasurementType> KindFactoryTypes()
        {
            // Takes the concrete MeasurementContextKind subclasses that have a parameterless
            // constructor, except SignalPathSetupContext, and maps each to its MeasurementType
            // through ContextTypeOf.
            return typeof(MeasurementContextKind).Assembly.GetTypes()
                .Where(t => !t.IsAbstract && typeof(MeasurementContextKind).IsAssignableFrom(t) && t != typeof(SignalPathSetupContext) && t.GetConstructor(System.Type.EmptyTypes) != null)
                .Select(MeasurementContextKind.ContextTypeOf)
                .OrderBy(t => t);
        }

        [Fact]
        public void GeneratorFrequencyIsHeldToItsRangeAndPhaseWrapped()
        {
            var context = AddContext<ThdNContext>(MeasurementType.ThdN);
            SquareGeneratorKind generator = context.Generator;

            // Setting Clipped above the range stores 200000 in Variable, while Clipped reads as
            // MaxFrequency and IsClipped is set.
            generator.Frequency.Clipped.Value = 200000;
            // 270 degrees set through PhaseOffsetClip wraps to -90 on PhaseOffset, whereas setting
            // 200 on PhaseOffset directly throws.
            generator.PhaseOffsetClip.Value = 270;

            Assert.Equal(200000, generator.Frequency.Variable.Value);
            Assert.Equal(SquareGeneratorKind.MaxFrequency, generator.Frequency.Clipped.Value);
            Assert.True(generator.Frequency.IsClipped);
            Assert.Equal(-90, generator.PhaseOffset.Value);
            Assert.Throws<APException>(() => generator.PhaseOffset.Value = 200);
        }

        [Fact]
        public void GeneratorLevelSetThroughClippingIsHeldAndCounted()
        {
            var context = AddContext<ThdNContext>(MeasurementType.ThdN);
            // This is a standalone AmplKind whose Amplitude tops out at 10, as the asserts below
            // show.
            AmplKind ampl = new AmplKind("Ampl", Unit.Volts, 0.1, 0, 10);

            // Through ClippingAmplitude, 12 is held to 10 and AnyClipped counts the one clipped
            // channel; setting Amplitude directly to 2 copies back into ClippingAmplitude and
            // clears the count.
            ampl.ClippingAmplitude.Value = 12;
            Assert.Equal(10, ampl.Amplitude[0].Value);
            Assert.Equal(1, ampl.AnyClipped.Value);

            ampl.Amplitude[0].Value = 2;
            Assert.Equal(2, ampl.ClippingAmplitude.Value);
            Assert.Equal(0, ampl.AnyClipped.Value);
            // This reads the context's own generator rather than ampl, which gives 0.1 for
            // LevelOf(1).
            Assert.Equal(0.1, context.Generator.Ampl.LevelOf(1));
        }

        [Fact]
        public void WaveformListChoosesSignalTypes()
        {
            var context = AddContext<LevelAndGainContext>(MeasurementType.LevelAndGain);
            SquareGeneratorKind generator = context.Generator;
            // Setting ActiveWaveformIndex to the position of Square in Types selects the Square
            // generator type.
            int square = generator.Types.ToList().IndexOf(SquarewaveGeneratorType.Square);

            generator.ActiveWaveformIndex = square;

            Assert.Equal(SquarewaveGeneratorType.Square, generator.GeneratorType.Value);
            Assert.Equal(square, generator.GeneratorTypeIndex);
            // The type list holds one item per waveform name plus a final user-file item, and an
            // index equal to the name count is out of range for ActiveWaveformIndex.
            Assert.Equal(generator.WaveformNames.Length + 1, generator.GetTypeItemList().Count);
            Assert.Equal(GeneratorTypeItem.ItemType.UserFile, generator.GetTypeItemList().Last().itemType);
            Assert.Throws<System.ArgumentOutOfRangeException>(() => generator.ActiveWaveformIndex = generator.WaveformNames.Length);
            // Choosing SineDual makes the output channel mappings active.
            generator.GeneratorType.Value = SquarewaveGeneratorType.SineDual;
            Assert.True(generator.OutputChannelMappings.Active.Value);
        }
    

        [Fact]
        public void MeasurementFiltersRoundTripAndTheirCornersCountOnlyForTheirOwnFilter()
        {
            var context = AddContext<ThdNContext>(MeasurementType.ThdN);
            // The high-pass corner stays inactive until a high-pass filter type is chosen, and
            // Frequency contexts have no weighting filter at all.
            Assert.False(context.HighpassFilterFreq.IsActive());
            Assert.Null(AddContext<FrequencyContext>(MeasurementType.Frequency).WeightingFilter);

            OmManager.Instance.CommitMultipleChanges(new StatebaseChange[]
            {
                new ScalarChange(context.WeightingFilter, WeightingFilterType.wt_A),
                new ScalarChange(context.HighpassFilterType, MeasurementHighpassFilterType.Elliptic),
                new ScalarChange(context.HighpassFilterFreq, 100.0),
            });

            // Once Elliptic is chosen the high-pass corner counts, while the low-pass corner stays
            // inactive.
            Assert.True(context.HighpassFilterFreq.IsActive());
            Assert.False(context.LowpassCornerFreq.IsActive());
            string written = Write();
            Assert.Equal(written, ReadBack(written));
            var read = Assert.IsType<ThdNContext>(OmManager.Instance.Statebase.SignalPaths[0].Contexts[1]);
            Assert.Equal(WeightingFilterType.wt_A, read.WeightingFilter.Value);
            Assert.Equal(MeasurementHighpassFilterType.Elliptic, read.HighpassFilterType.Value);
            Assert.Equal(100.0, read.HighpassFilterFreq.Value);
        }
    }
}
