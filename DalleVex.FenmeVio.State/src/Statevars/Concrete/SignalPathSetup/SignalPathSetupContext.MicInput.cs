namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>The microphone inputs of the Torus module.</summary>
        public MicInputSettingsKind MicInputSettings { get; } = new MicInputSettingsKind();
    }
}
