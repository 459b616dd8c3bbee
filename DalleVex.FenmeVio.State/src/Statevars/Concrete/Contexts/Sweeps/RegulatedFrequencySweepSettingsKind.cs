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
    /// The settings of a regulated frequency sweep: the frequencies it steps through, how the
    /// generator is regulated at each, and whether every channel must meet the target.
    /// </summary>
    public class RegulatedFrequencySweepSettingsKind : MeasurementSettingsKind
    {
        public RegulatedFrequencySweepSettingsKind()
        {
            SweepParams = Add(new FrequencySweepParams());
            RegulationSettings = Add(new RegulationSettingsKind("RegulationSettings", type: RegulationSettingsKind.SettingsType.Sweep));
            MeasureAllChannels = Add(new BoolKind("MeasureAllChannels", true));
        }

        public FrequencySweepParams SweepParams { get; }

        public RegulationSettingsKind RegulationSettings { get; }

        public BoolKind MeasureAllChannels { get; }
    }
}
