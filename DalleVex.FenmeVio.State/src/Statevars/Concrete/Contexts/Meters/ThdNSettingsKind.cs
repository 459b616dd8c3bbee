/*
 * Holds a THD+N meter's settings: a single filter tuning statevar, registered under the name
 * NotchFilterTuning and exposed as FilterTuning, which sets the frequency the meter's notch
 * follows.
 */
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The settings of a THD+N meter: what frequency its notch follows.</summary>
    public class ThdNSettingsKind : MeasurementSettingsKind
    {
        public ThdNSettingsKind()
        {
            FilterTuning = Add(new FilterTuningKind("NotchFilterTuning"));
        }

        public FilterTuningKind FilterTuning { get; }
    }
}
