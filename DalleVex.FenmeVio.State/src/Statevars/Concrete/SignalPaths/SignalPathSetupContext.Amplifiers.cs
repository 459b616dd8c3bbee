namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The signal path's built-in power and headphone amplifiers.</summary>
    public partial class SignalPathSetupContext
    {
        public AmplifierSettingsKind AmplifierSettings { get; } = new AmplifierSettingsKind();
    }
}
