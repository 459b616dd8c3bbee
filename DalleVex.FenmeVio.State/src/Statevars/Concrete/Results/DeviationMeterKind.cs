using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>A meter of how far a curve deviates from its mean within a band of frequencies.</summary>
    public class DeviationMeterKind : MeterKind
    {
        public DeviationMeterKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            DeviationFrequencyDisplayUnit = Add(new EnumKind<Unit>("DeviationFrequencyDisplayUnit", Unit.Hertz));
            MinDeviationFrequency = Add(new DoubleKind("MinDeviationFrequency", Unit.Hertz, 20, DeviationFrequencyDisplayUnit, 0));
            MaxDeviationFrequency = Add(new DoubleKind("MaxDeviationFrequency", Unit.Hertz, 20000, DeviationFrequencyDisplayUnit, 0));
        }

        /// <summary>The unit the band is shown in.</summary>
        public EnumKind<Unit> DeviationFrequencyDisplayUnit { get; }

        /// <summary>The lowest frequency of the band.</summary>
        public DoubleKind MinDeviationFrequency { get; }

        /// <summary>The highest frequency of the band.</summary>
        public DoubleKind MaxDeviationFrequency { get; }
    }
}
