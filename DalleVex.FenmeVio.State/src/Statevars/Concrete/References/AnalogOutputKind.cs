using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The references of the analog output: dBrG, the impedances dBm and watts are computed into,
    /// and for an acoustic output the ratio of the output voltage to the amplifier's (calibrated
    /// or not) and the frequency the acoustic level is referred to.
    /// </summary>
    public class AnalogOutputKind : OutputKind
    {
        public AnalogOutputKind()
            : base("AnalogOutput", Unit.Volts, 1)
        {
            dBm = Add(new DoubleKind("Dbm", Unit.Ohms, 600, null, 0));
            Watts = Add(new DoubleKind("Watts", Unit.Ohms, 8, null, 0));
            VoltageRatio = Add(new DoubleKind("VoltageRatio", Unit.Ratio, 1, null, 0));
            VoltageRatioCalibrated = Add(new BoolKind("VoltageRatioCalibrated"));
            AcousticRefFrequency = Add(new DoubleKind("AcousticRefFrequency", Unit.Hertz, 1000, Add(new EnumKind<Unit>("AcousticRefFrequencyDisplayUnit", Unit.Hertz)), 0));
            IsAcousticActive = AddTransient(new BoolKind("IsAcousticActive"));
        }

        public DoubleKind dBm { get; }

        public DoubleKind Watts { get; }

        /// <summary>The gain from the analyzer's output to the transducer's terminals.</summary>
        public DoubleKind VoltageRatio { get; }

        /// <summary>Whether <see cref="VoltageRatio"/> was measured (calibrated) rather than entered.</summary>
        public BoolKind VoltageRatioCalibrated { get; }

        public DoubleKind AcousticRefFrequency { get; }

        /// <summary>Whether the signal path's output is acoustic.</summary>
        public BoolKind IsAcousticActive { get; }
    }
}
