/*
 * Builds the graph state of one result. Both axes are made from the result type's axis kinds, then
 * the cursors, title, legend flag, notes and indicator setting are added. MakeAxis maps an axis
 * kind to a starting unit and range, grouping kinds that show the same quantity so they share
 * defaults. Any kind it does not list gets a unitless 0 to 1 axis. The result's display type
 * decides the title and legend defaults.
 */
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Axis;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// The graph of a result: its x axis and data axis, set up from the axes of the result type,
    /// its two cursors, its title, whether its legend is shown, and its notes.
    /// </summary>
    public class GraphKind : ContainerKind
    {
        public GraphKind(MeasurementResultType resultType)
            : base("Graph")
        {
            // The x axis is built horizontal and the data axis is not; MakeAxis passes this flag
            // on again for time axes.
            XAxis = Add(MakeAxis("XAxis", true, resultType.XAxis));
            DataAxis = Add(MakeAxis("DataAxis", false, resultType.DataAxis));
            PrimaryCursor = Add(new GraphCursorKind("PrimaryCursor", this));
            SecondaryCursor = Add(new GraphCursorKind("SecondaryCursor", this));
            // The title is switched on for every display type except a data table.
            Title = Add(new GraphTitleKind(resultType.DisplayType != ResultDisplayType.DataTable));
            // The legend starts visible only for XY displays.
            LegendVisible = Add(new BoolKind("LegendVisible", resultType.DisplayType == ResultDisplayType.Xy));
            Annotations = Add(new AnnotationCollectionKind());
            ShowIndicators = Add(new EnumKind<ShowIndicatorsType>("ShowIndicators", ShowIndicatorsType.None));
        }

        public AxisConfigKind XAxis { get; }

        public AxisConfigKind DataAxis { get; }

        public GraphCursorKind PrimaryCursor { get; }

        public GraphCursorKind SecondaryCursor { get; }

        public GraphTitleKind Title { get; }

        public BoolKind LegendVisible { get; }

        /// <summary>The notes on the graph.</summary>
        public AnnotationCollectionKind Annotations { get; }

        /// <summary>Where smoothed and unsmoothed points are marked on the graph (the 4.0 upgrade writes None).</summary>
        public EnumKind<ShowIndicatorsType> ShowIndicators { get; }

        /// <summary>
        /// Each call returns a new axis, so the two axes never share an instance. The case that
        /// lists the kind decides the unit and range.
        /// </summary>
        private static AxisConfigKind MakeAxis(string name, bool horizontal, AxisDataType type)
        {
            // A kind of None gets an empty name without using the resource lookup; every other
            // kind takes its name from ResourceService.
            string axisName = type == AxisDataType.None ? string.Empty : ResourceService.GetString(type);
            switch (type)
            {
                // All frequency axes, including the SMPTE and CCIF ones, span 20 Hz to 20000 Hz
                // and pass true as their last argument.
                case AxisDataType.Frequency:
                case AxisDataType.FftFrequency:
                case AxisDataType.SmpteModAxisFrequency1:
                case AxisDataType.SmpteModAxisFrequency2:
                case AxisDataType.CcifDfdAxisFrequency1:
                case AxisDataType.CcifDfdAxisFrequency2:
                    return new AxisConfigKind(name, horizontal, axisName, Unit.Hertz, 20, 20000, true);
                // Distortion product frequencies are counted in harmonics, from the 1st to the
                // 10th.
                case AxisDataType.DistortionProductFrequency:
                    return new AxisConfigKind(name, horizontal, axisName, Unit.Harmonic, 1, 10);
                // Sample rate axes span 0 Hz to 192000 Hz.
                case AxisDataType.SampleRate:
                case AxisDataType.InputSampleRate:
                case AxisDataType.OutputSampleRate:
                case AxisDataType.RefSyncOutputRate:
                    return new AxisConfigKind(name, horizontal, axisName, Unit.Hertz, 0, 192000);
                // Frequency shift spans -1 to 1 percent.
                case AxisDataType.FrequencyShift:
                    return new AxisConfigKind(name, horizontal, axisName, Unit.Percent, -1, 1);
                case AxisDataType.Phase:
                case AxisDataType.ImpedancePhase:
                case AxisDataType.FrfPhase:
                    // Phase axes span a full turn, -180 to 180 degrees, and are marked
                    // symmetrical.
                    return new AxisConfigKind(name, horizontal, axisName, Unit.Degrees, -180, 180) { IsSymmetrical = true };
                case AxisDataType.Time:
                case AxisDataType.ScopeTime:
                case AxisDataType.WaveformTime:
                case AxisDataType.TransitionTime:
                    // Time axes span 0 to 1 s and start auto-ranged. They pass horizontal again,
                    // so the x axis and the data axis also differ in that argument.
                    return new AxisConfigKind(name, horizontal, axisName, Unit.Seconds, 0, 1, false, GraphRangeType.AutoRange, horizontal, 1);
                case AxisDataType.GroupDelay:
                case AxisDataType.Delay:
                    // Delays get a much shorter span, 0 to 0.01 s, than the time axes.
                    return new AxisConfigKind(name, horizontal, axisName, Unit.Seconds, 0, 0.01);
                case AxisDataType.Level:
                case AxisDataType.RmsLevelAcPlusDc:
                case AxisDataType.PeakLevel:
                case AxisDataType.ThdLevel:
                case AxisDataType.ThdNLevel:
                case AxisDataType.DistortionProductLevel:
                case AxisDataType.InstantaneousLevel:
                case AxisDataType.InstantaneousOutputLevel:
                case AxisDataType.MeasuredLevel:
                case AxisDataType.GeneratorLevel:
                case AxisDataType.BandpassLevel:
                case AxisDataType.QpeakLevel:
                case AxisDataType.HarmonicSumLevel:
                case AxisDataType.NoiseLevel:
                case AxisDataType.TdPlusNLevel:
                case AxisDataType.DcLevel:
                    // Absolute levels start linear in volts, 0 to 1 V, while FFT levels start
                    // logarithmic at -160 to 20 dBV.
                    return new AxisConfigKind(name, horizontal, axisName, Unit.Volts, 0, 1);
                case AxisDataType.FftLevel:
                    return new AxisConfigKind(name, horizontal, axisName, Unit.dBV, -160, 20);
                case AxisDataType.GeneratorOffset:
                    // The generator offset is the only level axis marked as an offset axis, and it
                    // is centered on 0 V from -1 to 1.
                    return new AxisConfigKind(name, horizontal, axisName, Unit.Volts, -1, 1) { IsOffsetAxis = true };
                case AxisDataType.Gain:
                case AxisDataType.RelativeLevel:
                case AxisDataType.Linearity:
                case AxisDataType.Deviation:
                case AxisDataType.LevelRatio:
                    // Gains and relative levels span -20 to 20 dB around unity.
                    return new AxisConfigKind(name, horizontal, axisName, Unit.dB, -20, 20);
                case AxisDataType.ThdRatio:
                case AxisDataType.ThdNRatio:
                case AxisDataType.DistortionProductRatio:
                case AxisDataType.ImdRatio:
                case AxisDataType.DfdRatio:
                case AxisDataType.SmpteRatio:
                case AxisDataType.ModRatio:
                case AxisDataType.CcifRatio:
                case AxisDataType.SmpteDinRatio:
                case AxisDataType.DifferenceFrequencyDistortionRatio:
                case AxisDataType.DifferenceFrequencyDistortion:
                case AxisDataType.TotalDifferenceFrequencyDistortion:
                case AxisDataType.DimRatio:
                case AxisDataType.HarmonicSumRatio:
                case AxisDataType.TdPlusNRatio:
                case AxisDataType.HOHD:
                case AxisDataType.NoiseRatio:
                case AxisDataType.Crosstalk:
                    // Distortion, noise and crosstalk ratios sit below the signal, so they span
                    // -140 dB to 0 dB.
                    return new AxisConfigKind(name, horizontal, axisName, Unit.dB, -140, 0);
                case AxisDataType.SinadRatio:
                case AxisDataType.SignalToNoiseRatio:
                case AxisDataType.DynamicRange:
                case AxisDataType.Cmrr:
                case AxisDataType.Psr:
                case AxisDataType.PsrPlusN:
                case AxisDataType.Psrr:
                case AxisDataType.PsrrPlusN:
                case AxisDataType.ModulatedNoiseRatio:
                    // Signal-over-noise and rejection ratios are positive, so they span 0 to 140
                    // dB.
                    return new AxisConfigKind(name, horizontal, axisName, Unit.dB, 0, 140);
                case AxisDataType.Bits:
                    return new AxisConfigKind(name, horizontal, axisName, Unit.Bits, 0, 24);
                case AxisDataType.ErrorRate:
                case AxisDataType.Errors:
                case AxisDataType.Frames:
                    // Error and frame counts start at 0 to 100.
                    return new AxisConfigKind(name, horizontal, axisName, Unit.Count, 0, 100);
                case AxisDataType.JitterLevel:
                case AxisDataType.JitterLevelSec:
                case AxisDataType.AverageJitterLevel:
                    // Jitter in seconds spans 0 to 1 microsecond; jitter in unit intervals spans 0
                    // to 1.
                    return new AxisConfigKind(name, horizontal, axisName, Unit.JitterSeconds, 0, 1e-6);
                case AxisDataType.JitterLevelUi:
                    return new AxisConfigKind(name, horizontal, axisName, Unit.Ui, 0, 1);
                case AxisDataType.ImpedanceMagnitude:
                case AxisDataType.ImpedanceReal:
                case AxisDataType.ImpedanceImaginary:
                case AxisDataType.DcxOhms:
                    // Impedance parts and DCX ohm readings share a 0 to 100 ohm span.
                    return new AxisConfigKind(name, horizontal, axisName, Unit.Ohms, 0, 100);
                case AxisDataType.DcxVolts:
                case AxisDataType.DcxDcv1Level:
                case AxisDataType.DcxDcv2Level:
                case AxisDataType.VBiasLevel:
                    // DC voltages span -10 to 10 V.
                    return new AxisConfigKind(name, horizontal, axisName, Unit.VoltDc, -10, 10);
                case AxisDataType.CrestFactor:
                case AxisDataType.RubAndBuzzCrestFactor:
                case AxisDataType.RubAndBuzzPeakRatio:
                    // Crest factors and rub-and-buzz peak ratios span 0 to 40 dB.
                    return new AxisConfigKind(name, horizontal, axisName, Unit.dB, 0, 40);
                case AxisDataType.Pesq:
                case AxisDataType.Polqa:
                case AxisDataType.Mos:
                case AxisDataType.MosAverage:
                    // Listening quality scores span 1 to 5, the range of a mean opinion score.
                    return new AxisConfigKind(name, horizontal, axisName, Unit.NoUnit, 1, 5);
                default:
                    // Any kind not listed above, including None, gets a unitless 0 to 1 axis.
                    return new AxisConfigKind(name, horizontal, axisName, Unit.NoUnit, 0, 1);
            }
        }
    }
}
