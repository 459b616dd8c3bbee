using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>A PESQ score meter and the region of the speech it scores.</summary>
    public class PesqMeterKind : MeterKind
    {
        public PesqMeterKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            AnalysisRegion = Add(new EnumKind<PesqAnalysisRegion>("AnalysisRegion", PesqAnalysisRegion.All));
        }

        public EnumKind<PesqAnalysisRegion> AnalysisRegion { get; }
    }
}
