using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The signal path's built-in amplifiers (SignalPathSetup/AmplifierSettings of the project, as
    /// the 5.17 upgrade writes it): the speaker connector the power amplifier drives, the channels
    /// the headphone amplifier drives and the channel whose current is sensed; and the fault status
    /// each amplifier reports (Okay until the instrument reports a fault).
    /// </summary>
    public class AmplifierSettingsKind : ContainerKind
    {
        public AmplifierSettingsKind(string name = "AmplifierSettings")
            : base(name)
        {
            SpeakerConnection = Add(new EnumKind<PowerAmplifierOutput>("SpeakerConnection", PowerAmplifierOutput.SpeakOnA));
            HeadphoneChannels = Add(new EnumKind<HeadphoneAmplifierOutput>("HeadphoneChannels", HeadphoneAmplifierOutput.Both));
            ImpedanceChannel = Add(new EnumKind<AmplifierSenseChannel>("ImpedanceChannel", AmplifierSenseChannel.Left));
            DriverFaultStatus = AddTransient(new EnumKind<PowerAmpFaultStatus>("DriverFaultStatus", PowerAmpFaultStatus.Okay));
            HeadphoneFaultStatus = AddTransient(new EnumKind<HeadphoneFaultStatus>("HeadphoneFaultStatus", API.HeadphoneFaultStatus.Okay));
        }

        public EnumKind<PowerAmplifierOutput> SpeakerConnection { get; }

        public EnumKind<HeadphoneAmplifierOutput> HeadphoneChannels { get; }

        public EnumKind<AmplifierSenseChannel> ImpedanceChannel { get; }

        public EnumKind<PowerAmpFaultStatus> DriverFaultStatus { get; }

        public EnumKind<HeadphoneFaultStatus> HeadphoneFaultStatus { get; }
    }
}
