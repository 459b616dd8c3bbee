using System.Linq;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>The HDMI 2 audio return channel input (the analyzer receives as audio system).</summary>
        public Hdmi2ArcInputKind Hdmi2ArcInput { get; } = new Hdmi2ArcInputKind();

        /// <summary>The HDMI 2 audio return channel output (the analyzer sends as TV) and its negotiation.</summary>
        public Hdmi2ArcOutputKind Hdmi2ArcOutput { get; } = new Hdmi2ArcOutputKind();

        /// <summary>The HDMI 2 eARC output's audio format.</summary>
        public Hdmi2EArcOutputKind Hdmi2EArcOutput { get; } = new Hdmi2EArcOutputKind();

        /// <summary>
        /// The settled RMS level of each channel of the first digital input (of the first input
        /// while none is digital): the digital input references are set from it.
        /// </summary>
        public double[] GetSettledLevelReadings()
        {
            SignalPathInputConnectorSettingsKind digital = InputSettings.FirstOrDefault(i => i.IsInputDigital.Value);
            return GetSettledLevelReadings(digital?.InputIndex ?? 0, null);
        }
    }
}
