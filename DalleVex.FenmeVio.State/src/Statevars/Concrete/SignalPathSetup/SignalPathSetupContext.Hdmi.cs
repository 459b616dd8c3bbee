namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>The HDMI output's video, audio format and rate, N/CTS and CEC address.</summary>
        public HdmiOutputKind HdmiOutput { get; } = new HdmiOutputKind();

        /// <summary>The HDMI input's CEC address and forwarding, the EDID it presents and its ARC physical layer.</summary>
        public HdmiInputKind HdmiInput { get; } = new HdmiInputKind();
    }
}
