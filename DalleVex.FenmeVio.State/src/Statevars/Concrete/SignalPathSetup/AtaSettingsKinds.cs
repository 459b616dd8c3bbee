using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The transducer interface's (ATA's) inputs: which microphone input each analyzer channel
    /// measures, which amplifier output the current is sensed on, and the phantom and constant
    /// current power of the microphones.
    /// </summary>
    [KindTag("ATAInputSettings")]
    public class AtaInputSettingsKind : ContainerKind
    {
        public AtaInputSettingsKind()
            : base("ATAInputSettings")
        {
            Mic1Setting = Add(new EnumKind<TransducerMic1>("Mic1", TransducerMic1.Mic1Balanced));
            Mic2Setting = Add(new EnumKind<TransducerMic2>("Mic2", TransducerMic2.Mic2Balanced));
            CurrentSenseSetting = Add(new EnumKind<CurrentSense>("Sense", CurrentSense.AmplifierOutput1));
            PhantomPowerSeting = Add(new BoolKind("PhantomPower"));
            CcpPowerSetting = Add(new BoolKind("CcpPower"));
        }

        public EnumKind<TransducerMic1> Mic1Setting { get; }

        public EnumKind<TransducerMic2> Mic2Setting { get; }

        public EnumKind<CurrentSense> CurrentSenseSetting { get; }

        public BoolKind PhantomPowerSeting { get; }

        public BoolKind CcpPowerSetting { get; }
    }

    /// <summary>
    /// The transducer interface's (ATA's) outputs: whether each power amplifier is on, and the
    /// output resistance (0.03 ohm) its load is measured with.
    /// </summary>
    [KindTag("ATAOutputSettings")]
    public class AtaOutputSettingsKind : ContainerKind
    {
        public AtaOutputSettingsKind()
            : base("ATAOutputSettings")
        {
            PowerAmpASetting = Add(new BoolKind("AmpA"));
            PowerAmpBSetting = Add(new BoolKind("AmpB"));
            OutputResistance = Add(new DoubleKind("OutputResistance", Unit.Ohms, 0.03, null, 0));
        }

        public BoolKind PowerAmpASetting { get; }

        public BoolKind PowerAmpBSetting { get; }

        public DoubleKind OutputResistance { get; }
    }
}
