using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// One loudspeaker driver whose impedance is measured: its name, the input channels that read
    /// its drive voltage and its sense voltage, the amplifier's gain and an external resistance.
    /// </summary>
    public class DriverChannelSettingsKind : ContainerKind
    {
        public DriverChannelSettingsKind(string name = "Driver", string driverName = "Driver1", int channel = 0)
            : base(name)
        {
            Name = Add(new StringKind("Name", driverName));
            VdrvrChannel = Add(new IntKind("VdrvrChannel", channel, 0, null, "Channel"));
            VsenseChannel = Add(new IntKind("VsenseChannel", channel + 1, 0, null, "Channel"));
            AmplifierGain = Add(new DoubleKind("AmplifierGain", Unit.dB, 26));
            ExternalResistance = Add(new DoubleKind("ExternalResistance", Unit.Ohms, 0.1, null, 0));
        }

        public new StringKind Name { get; }

        /// <summary>The input channel that reads the drive voltage (0 = Ch1).</summary>
        public IntKind VdrvrChannel { get; }

        /// <summary>The input channel that reads the voltage across the sense resistance (0 = Ch1).</summary>
        public IntKind VsenseChannel { get; }

        public DoubleKind AmplifierGain { get; }

        /// <summary>The sense resistance in series with the driver.</summary>
        public DoubleKind ExternalResistance { get; }
    }
}
