using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>A derived XY result: its source with a gain and an offset.</summary>
    public class OffsetResultKind : DataResultConfigKind
    {
        public OffsetResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            Params = Add(new OffsetParamsKind(Graph.DataAxis.Minimum.Unit, Graph.DataAxis.DisplayUnit));
        }

        public OffsetParamsKind Params { get; }
    }
}
