using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a stepped frequency sweep (level, gain, THD+N, phase against frequency).</summary>
    [MeasurementContext(MeasurementType.SteppedFrequencySweep)]
    public class SteppedFrequencySweepContext : SteppedFrequencySweepContextBase, ISettlingInfo
    {
        public SteppedFrequencySweepContext()
        {
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.Level, SettlingParametersType.RmsLevelAcPlusDc, SettlingParametersType.ThdN, SettlingParametersType.Phase));
            PhaseRefChannel = Add(new IntKind("PhaseRefChannel", 0, 0, null, "Channel"));
            AddMeasurementFilters();
        }

        /// <summary>The settling of the readings the measurement settles.</summary>
        public SettlingParamsCollectionKind Settling { get; }

        public IEnumerable<SettlingItem> SettlingItems
        {
            get { return Settling.Items; }
        }

        /// <summary>The input channel phase is measured against (0 = Ch1).</summary>
        public IntKind PhaseRefChannel { get; }
    }
}
