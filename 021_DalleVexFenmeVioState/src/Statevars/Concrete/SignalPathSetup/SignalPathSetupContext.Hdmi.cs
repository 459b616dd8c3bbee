namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>The HDMI output's video, audio format and rate, N/CTS and CEC address.</summary>
        public HdmiOutputKind HdmiOutput { get; } = new HdmiOutputKind();
    }
}
