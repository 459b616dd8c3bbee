namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>The transducer interface's inputs.</summary>
        public AtaInputSettingsKind AtaInputSettings { get; } = new AtaInputSettingsKind();

        /// <summary>The transducer interface's outputs.</summary>
        public AtaOutputSettingsKind AtaOutputSettings { get; } = new AtaOutputSettingsKind();
    }
}
