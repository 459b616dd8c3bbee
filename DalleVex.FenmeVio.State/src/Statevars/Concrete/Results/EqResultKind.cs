using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>A derived XY result: traces of its source with EQ curves applied.</summary>
    public class EqResultKind : DataResultConfigKind
    {
        public EqResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            TraceConfigList = Add(new TraceConfigListKind());
        }

        public TraceConfigListKind TraceConfigList { get; }
    }
}
