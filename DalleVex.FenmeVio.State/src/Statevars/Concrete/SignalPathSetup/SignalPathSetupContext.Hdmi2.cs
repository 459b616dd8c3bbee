namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>The HDMI 2 output's video, audio format, CEC address and audio metadata.</summary>
        public Hdmi2OutputKind Hdmi2Output { get; } = new Hdmi2OutputKind();

        /// <summary>The HDMI 2 input.</summary>
        public Hdmi2InputKind Hdmi2Input { get; } = new Hdmi2InputKind();

        /// <summary>The HDMI 2 eARC input.</summary>
        public Hdmi2EArcInputKind Hdmi2EArcInput { get; } = new Hdmi2EArcInputKind();
    }
}
