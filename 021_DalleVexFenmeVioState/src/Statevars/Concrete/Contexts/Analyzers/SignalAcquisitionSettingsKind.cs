using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The settings of a signal acquisition: a triggered acquisition, averaged.</summary>
    public class SignalAcquisitionSettingsKind : TriggeredAcquisitionSettingsKind
    {
        public SignalAcquisitionSettingsKind()
        {
            Averages = Add(new IntKind("Averages", 1, 1));
        }

        public IntKind Averages { get; }
    }
}
