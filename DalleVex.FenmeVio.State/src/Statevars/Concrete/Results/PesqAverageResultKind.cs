using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>The PESQ scores of a sequence of runs, and the region of the speech they score.</summary>
    public class PesqAverageResultKind : DataResultConfigKind
    {
        public PesqAverageResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            AnalysisRegion = Add(new EnumKind<PesqAnalysisRegion>("AnalysisRegion", PesqAnalysisRegion.All));
        }

        public EnumKind<PesqAnalysisRegion> AnalysisRegion { get; }
    }
}
