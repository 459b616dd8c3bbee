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
    /// The settings of a power supply rejection sweep: the supply's DC voltage, the AC level on it
    /// and the frequencies it steps through.
    /// </summary>
    public class PsrSweepSettingsKind : MeasurementSettingsKind
    {
        public PsrSweepSettingsKind()
        {
            DcVoltage = Add(new DoubleKind("DcVoltage", Unit.VoltDc, 5, null, 0));
            AcLevel = Add(new DoubleKind("AcLevel", Unit.Volts, 0.1, null, 0));
            SweepParams = Add(new FrequencySweepParams());
        }

        /// <summary>The supply's DC voltage.</summary>
        public DoubleKind DcVoltage { get; }

        /// <summary>The level of the AC signal on the supply.</summary>
        public DoubleKind AcLevel { get; }

        public FrequencySweepParams SweepParams { get; }
    }
}
