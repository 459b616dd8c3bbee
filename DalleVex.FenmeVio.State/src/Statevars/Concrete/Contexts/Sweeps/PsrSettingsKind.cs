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
    /// The settings of a power supply rejection reading: the supply's DC voltage and the AC signal
    /// on it (type, level, frequency).
    /// </summary>
    public class PsrSettingsKind : MeasurementSettingsKind
    {
        public PsrSettingsKind()
        {
            DcVoltage = Add(new DoubleKind("DcVoltage", Unit.VoltDc, 5, null, 0));
            AcLevel = Add(new DoubleKind("AcLevel", Unit.Volts, 0.1, null, 0));
            Frequency = Add(new DoubleKind("Frequency", Unit.Hertz, 1000, null, 0));
            GeneratorType = Add(new EnumKind<PsrGeneratorType>("GeneratorType", PsrGeneratorType.Sine));
        }

        /// <summary>The supply's DC voltage.</summary>
        public DoubleKind DcVoltage { get; }

        /// <summary>The level of the AC signal on the supply.</summary>
        public DoubleKind AcLevel { get; }

        /// <summary>The frequency of the AC signal.</summary>
        public DoubleKind Frequency { get; }

        public EnumKind<PsrGeneratorType> GeneratorType { get; }
    }
}
