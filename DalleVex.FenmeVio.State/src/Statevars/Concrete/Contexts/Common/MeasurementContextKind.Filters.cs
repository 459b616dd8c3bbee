using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public abstract partial class MeasurementContextKind
    {
        /// <summary>The measurement's weighting filter (SignalPath: the signal path's); null for a measurement without filters of its own.</summary>
        public EnumKind<WeightingFilterType> WeightingFilter { get; private set; }

        /// <summary>The measurement's lowpass filter (SignalPath: the signal path's); null for a measurement without filters of its own.</summary>
        public EnumKind<MeasurementLowpassFilterType> LowpassFilterType { get; private set; }

        /// <summary>The lowpass filter's corner; it counts only with a lowpass filter of the measurement's own.</summary>
        public DoubleKind LowpassCornerFreq { get; private set; }

        /// <summary>The measurement's highpass filter (SignalPath: the signal path's); null for a measurement without filters of its own.</summary>
        public EnumKind<MeasurementHighpassFilterType> HighpassFilterType { get; private set; }

        /// <summary>The highpass filter's corner; it counts only with a highpass filter of the measurement's own.</summary>
        public DoubleKind HighpassFilterFreq { get; private set; }

        /// <summary>Gives the measurement its own weighting, lowpass and highpass filters (elements as the project file's transforms write them).</summary>
        protected void AddMeasurementFilters()
        {
            WeightingFilter = Add(new EnumKind<WeightingFilterType>("WeightingFilter", WeightingFilterType.SignalPath));
            LowpassFilterType = Add(new EnumKind<MeasurementLowpassFilterType>("LowpassFilterType", MeasurementLowpassFilterType.SignalPath));
            LowpassCornerFreq = Add(new DoubleKind("LowpassCornerFreq", Unit.Hertz, 20000, null, 0));
            HighpassFilterType = Add(new EnumKind<MeasurementHighpassFilterType>("HighpassFilterType", MeasurementHighpassFilterType.SignalPath));
            HighpassFilterFreq = Add(new DoubleKind("HighpassFilterFreq", Unit.Hertz, 20, null, 0));
            LowpassCornerFreq.SetActiveRule(ActiveRuleType.Normal, () => LowpassFilterType.Value != MeasurementLowpassFilterType.SignalPath, LowpassFilterType);
            HighpassFilterFreq.SetActiveRule(ActiveRuleType.Normal, () => HighpassFilterType.Value != MeasurementHighpassFilterType.SignalPath, HighpassFilterType);
        }
    }
}
