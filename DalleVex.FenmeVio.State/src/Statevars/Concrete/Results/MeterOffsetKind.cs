using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>A derived meter: its source meter with a gain and an offset.</summary>
    public class MeterOffsetKind : DerivedMeterKindBase
    {
        /// <summary>The report labels (by name) of the offset and the gain.</summary>
        public const string OffsetLabel = "Offset";
        public const string GainLabel = "Gain";

        public MeterOffsetKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            Params = Add(new OffsetParamsKind(Graph.DataAxis.Minimum.Unit, Graph.DataAxis.DisplayUnit));
        }

        public OffsetParamsKind Params { get; }
    }
}
