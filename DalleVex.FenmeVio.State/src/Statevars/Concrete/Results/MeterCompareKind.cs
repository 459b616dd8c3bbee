using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>A derived meter: its source meter held against a constant or against one of its channels.</summary>
    public class MeterCompareKind : DerivedMeterKindBase
    {
        /// <summary>The report labels (by name) of the reference and the compare-to value.</summary>
        public const string ReferenceLabel = "MeterCompareReference";
        public const string ValueLabel = "MeterCompareValue";

        public MeterCompareKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            Reference = Add(new EnumKind<CompareMeterReference>("Reference", CompareMeterReference.Constant));
            CompareTo = Add(new DoubleKind("CompareTo", Graph.DataAxis.Minimum.Unit, 0, Graph.DataAxis.DisplayUnit));
        }

        /// <summary>What the readings are held against.</summary>
        public EnumKind<CompareMeterReference> Reference { get; }

        /// <summary>The constant the readings are held against, in the meter's unit.</summary>
        public DoubleKind CompareTo { get; }
    }
}
