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
    /// The settings of a modulated noise measurement: acquisition time, high-pass filter and line
    /// rejection.
    /// </summary>
    public class ModulatedNoiseSettingsKind : MeasurementSettingsKind
    {
        public ModulatedNoiseSettingsKind()
        {
            AcquisitionTime = Add(new DoubleKind("AcquisitionTime", Unit.Seconds, 5, null, 0));
            HighpassFilter = Add(new DoubleKind("HighpassFilterFreq", Unit.Hertz, 20, null, 0));
            LineRejection = Add(new EnumKind<LineRejectionType>("LineRejection", LineRejectionType.LineNone));
        }

        public DoubleKind AcquisitionTime { get; }

        /// <summary>The corner of the high-pass filter.</summary>
        public DoubleKind HighpassFilter { get; }

        public EnumKind<LineRejectionType> LineRejection { get; }
    }
}
