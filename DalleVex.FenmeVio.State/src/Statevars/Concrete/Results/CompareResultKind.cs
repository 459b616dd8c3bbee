using System.Collections.Generic;
using System.Linq;
using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>A derived XY result: traces of its source compared with other traces (<see cref="TraceConfig"/>).</summary>
    public class CompareResultKind : DataResultConfigKind
    {
        public CompareResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            TraceConfig = Add(new CompareTraceConfigKind());
        }

        public CompareTraceConfigKind TraceConfig { get; }

        /// <summary>The result types of the sources.</summary>
        public IEnumerable<MeasurementResultType> SourceResultTypes
        {
            get { return Sources?.Select(s => s.ResultType) ?? Enumerable.Empty<MeasurementResultType>(); }
        }

        /// <summary>Whether a compared trace is picked among several traces per channel of the source (harmonics).</summary>
        public bool CanSelectTraceType
        {
            get { return Sources?.Any(s => s.GetTraceIndexLabels().Length > 1) ?? false; }
        }
    }
}
