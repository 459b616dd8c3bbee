using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The bench mode's stepped sweep (the signal path setup's "SteppedSweepSettings"): the generator
    /// or external setting stepped (the source) through <see cref="SourceSweepParams"/>, an outer
    /// nested sweep, the delay before the sweep, the reading rate, the frequency sweep signal, the
    /// input and channel an external sweep is followed on, and the regulation at each step. Each
    /// source has a default X axis and default result lists (<see cref="GetDefaultAxiDataType"/>,
    /// <see cref="GetDefaultPrimaryResultTypes"/>, <see cref="GetDefaultOptionalResultTypes"/>).
    /// </summary>
    public class SteppedSweepSettingsKind : ContainerKind
    {
        /// <summary>The bench meters a stepped sweep reads at each step, in the order the result lists give them.</summary>
        private static readonly AxisDataType[] MeterDataAxes =
        {
            AxisDataType.Level, AxisDataType.Gain, AxisDataType.ThdNRatio, AxisDataType.ThdNLevel, AxisDataType.SinadRatio,
            AxisDataType.PeakLevel, AxisDataType.CrestFactor, AxisDataType.Frequency, AxisDataType.Phase, AxisDataType.LevelRatio,
            AxisDataType.BandpassLevel, AxisDataType.DcLevel, AxisDataType.ImdRatio, AxisDataType.AverageJitterLevel,
            AxisDataType.DigitalInterfaceLevel, AxisDataType.InputSampleRate, AxisDataType.Bits, AxisDataType.ErrorRate,
            AxisDataType.DcxVolts, AxisDataType.DcxOhms,
        };

        public SteppedSweepSettingsKind(string name = "SteppedSweepSettings")
            : base(name)
        {
            Source = Add(new EnumKind<SweepSourceParameterType>("Source", SweepSourceParameterType.GeneratorFrequency));
            SourceSweepParams = Add(new ValueSweepParams("SourceSweepParams", Unit.Hertz, 20, 20000, 31, SweepStepType.Log));
            NestedSweepSettings = Add(new NestedSweepSettingsKind());
            PreSweepDelay = Add(new DoubleKind("PreSweepDelay", Unit.Seconds, 0, null, 0));
            ReadingRate = Add(new EnumKind<SweepReadingRate>("ReadingRate", SweepReadingRate.ReadingRate_Auto));
            FrequencySweepSignalSettings = Add(new FrequencySweepSignalSettingsKind("FrequencySweepSignalSettings"));
            ExternalModeInputIndex = Add(new IntKind("ExternalModeInputIndex", 0, 0));
            ExternalModeChannelOfInterest = Add(new IntKind("ExternalModeChannelOfInterest", 0, 0, null, "Channel"));
            RegulateEachStep = Add(new BoolKind("RegulateEachStep"));
            RegulationSettings = Add(new RegulationSettingsKind("RegulationSettings", type: RegulationSettingsKind.SettingsType.Sweep));
            ResultList = Add(new ResultsListKind());
            ValidSweepSources = AddTransient(new CustomKind<SweepSourceParameterType[]>("ValidSweepSources",
                (SweepSourceParameterType[])Enum.GetValues(typeof(SweepSourceParameterType))));
        }

        /// <summary>The setting the sweep steps.</summary>
        public EnumKind<SweepSourceParameterType> Source { get; }

        /// <summary>The values the source is stepped through.</summary>
        public ValueSweepParams SourceSweepParams { get; }

        public NestedSweepSettingsKind NestedSweepSettings { get; }

        /// <summary>The wait before the first step is read.</summary>
        public DoubleKind PreSweepDelay { get; }

        public EnumKind<SweepReadingRate> ReadingRate { get; }

        public FrequencySweepSignalSettingsKind FrequencySweepSignalSettings { get; }

        /// <summary>The input an external sweep is followed on (0 = Input 1).</summary>
        public IntKind ExternalModeInputIndex { get; }

        /// <summary>The channel of that input an external sweep is followed on (0 = Ch1).</summary>
        public IntKind ExternalModeChannelOfInterest { get; }

        /// <summary>Whether the generator is regulated at each step.</summary>
        public BoolKind RegulateEachStep { get; }

        public RegulationSettingsKind RegulationSettings { get; }

        /// <summary>The sweep's results (the bench mode shows them in its stepped sweep display).</summary>
        public ResultsListKind ResultList { get; }

        /// <summary>The sources the setup can sweep now.</summary>
        public CustomKind<SweepSourceParameterType[]> ValidSweepSources { get; }

        public SweepSourceParameterType[] ValidSources
        {
            get { return ValidSweepSources.Value; }
        }

        public bool IsSweepSourceValid(SweepSourceParameterType source)
        {
            return ValidSweepSources.Value.Contains(source);
        }

        /// <summary>
        /// The X axis a sweep of the source plots against: Frequency for every frequency source,
        /// otherwise the axis named for the stepped setting; null for a source without one.
        /// </summary>
        public static AxisDataType? GetDefaultAxiDataType(SweepSourceParameterType source)
        {
            switch (source)
            {
                case SweepSourceParameterType.ExternalFrequency:
                case SweepSourceParameterType.GeneratorFrequency:
                case SweepSourceParameterType.DualSineFrequencyA:
                case SweepSourceParameterType.DualSineFrequencyB:
                case SweepSourceParameterType.ImdFrequency1:
                case SweepSourceParameterType.ImdFrequency2:
                case SweepSourceParameterType.DfdMeanFrequency:
                case SweepSourceParameterType.DfdDiffFrequency:
                case SweepSourceParameterType.JitterFrequency:
                    return AxisDataType.Frequency;
                case SweepSourceParameterType.GeneratorPhase:
                    return AxisDataType.Phase;
                case SweepSourceParameterType.GeneratorLevel:
                    return AxisDataType.GeneratorLevel;
                case SweepSourceParameterType.GeneratorOffset:
                    return AxisDataType.GeneratorOffset;
                case SweepSourceParameterType.OutputSampleRate:
                    return AxisDataType.OutputSampleRate;
                case SweepSourceParameterType.RefSyncOutputRate:
                    return AxisDataType.RefSyncOutputRate;
                case SweepSourceParameterType.JitterLevelUi:
                    return AxisDataType.JitterLevelUi;
                case SweepSourceParameterType.JitterLevelSec:
                    return AxisDataType.JitterLevelSec;
                case SweepSourceParameterType.DcxDcv1Level:
                    return AxisDataType.DcxDcv1Level;
                case SweepSourceParameterType.DcxDcv2Level:
                    return AxisDataType.DcxDcv2Level;
                case SweepSourceParameterType.VBias:
                    return AxisDataType.VBiasLevel;
                default:
                    return null;
            }
        }

        /// <summary>The results a new sweep of the source shows: the RMS level against the source's axis.</summary>
        public static IEnumerable<MeasurementResultType> GetDefaultPrimaryResultTypes(SweepSourceParameterType source)
        {
            return GetMeterResultTypes(source).Take(1).ToList();
        }

        /// <summary>The other bench meters' results against the source's axis, which the user can add.</summary>
        public static IEnumerable<MeasurementResultType> GetDefaultOptionalResultTypes(SweepSourceParameterType source)
        {
            return GetMeterResultTypes(source).Skip(1).ToList();
        }

        private static IEnumerable<MeasurementResultType> GetMeterResultTypes(SweepSourceParameterType source)
        {
            AxisDataType? xAxis = GetDefaultAxiDataType(source);
            if (!xAxis.HasValue)
                return Enumerable.Empty<MeasurementResultType>();
            List<MeasurementResultType> xyTypes = MeasurementResultType.Elements.Where(t => t.IsXy() && !t.IsDerived && t.XAxis == xAxis.Value).ToList();
            return MeterDataAxes.Select(axis => xyTypes.FirstOrDefault(t => t.DataAxis == axis)).Where(t => t != null);
        }
    }
}
