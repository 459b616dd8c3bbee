using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The settings of a sweep of the generator's frequency: the frequencies it steps through.</summary>
    public class FrequencySweepSettingsKind : MeasurementSettingsKind
    {
        public FrequencySweepSettingsKind()
        {
            SweepParams = Add(new FrequencySweepParams());
        }

        public FrequencySweepParams SweepParams { get; }
    }
}
