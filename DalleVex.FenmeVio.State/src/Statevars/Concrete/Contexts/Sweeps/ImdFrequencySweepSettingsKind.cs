using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The settings of an IMD frequency sweep: which products it reads, which tone it sweeps and
    /// the frequencies it steps through.
    /// </summary>
    public class ImdFrequencySweepSettingsKind : MeasurementSettingsKind
    {
        public ImdFrequencySweepSettingsKind()
        {
            ImdMode = Add(new EnumKind<IMDMode>("ImdMode", IMDMode.d23));
            SweepType = Add(new EnumKind<ImdFrequencySweepType>("SweepType", ImdFrequencySweepType.Frequency1));
            SweepParams = Add(new FrequencySweepParams());
        }

        public EnumKind<IMDMode> ImdMode { get; }

        public EnumKind<ImdFrequencySweepType> SweepType { get; }

        public FrequencySweepParams SweepParams { get; }
    }
}
