using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>A derived XY result: a statistic (minimum, mean, ...) over traces of its source.</summary>
    public class XYStatisticalResultKind : DataResultConfigKind
    {
        public XYStatisticalResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            Function = Add(new EnumKind<XYStatisticsFunctionType>("Function", XYStatisticsFunctionType.ArithmeticMean));
            TraceConfig = Add(new TraceConfigKind());
        }

        public EnumKind<XYStatisticsFunctionType> Function { get; }

        /// <summary>The traces the statistic is taken over.</summary>
        public TraceConfigKind TraceConfig { get; }
    }
}
