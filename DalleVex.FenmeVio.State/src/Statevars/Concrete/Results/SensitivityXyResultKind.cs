using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>A derived XY result: the sensitivity of traces of its source against traces of a target result (<see cref="TargetResultGuid"/>).</summary>
    public class SensitivityXyResultKind : CompareResultKind
    {
        public SensitivityXyResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            TargetResultGuid = Add(new StringKind("TargetResultGuid"));
        }

        /// <summary>The GUID of the result the source is held against.</summary>
        public StringKind TargetResultGuid { get; }
    }
}
