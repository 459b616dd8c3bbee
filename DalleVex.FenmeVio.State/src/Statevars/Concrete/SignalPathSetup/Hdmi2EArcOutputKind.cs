using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The HDMI 2 eARC output of a signal path setup: the audio format it sends (two or eight channel linear PCM).</summary>
    public class Hdmi2EArcOutputKind : ContainerKind
    {
        public Hdmi2EArcOutputKind(string name = "Hdmi2EArcOutput")
            : base(name)
        {
            AudioFormat = Add(new EnumKind<EArcAudioFormat>("AudioFormat", EArcAudioFormat.LPCM2));
        }

        public EnumKind<EArcAudioFormat> AudioFormat { get; }
    }
}
