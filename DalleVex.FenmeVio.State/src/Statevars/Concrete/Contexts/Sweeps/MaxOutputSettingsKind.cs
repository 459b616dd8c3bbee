using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The settings of a maximum output measurement: how the generator is regulated to the target.</summary>
    public class MaxOutputSettingsKind : MeasurementSettingsKind
    {
        public MaxOutputSettingsKind()
        {
            RegulationSettings = Add(new RegulationSettingsKind());
        }

        public RegulationSettingsKind RegulationSettings { get; }
    }
}
