namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The signal path's clock: its reference and sync connectors and the jitter its digital output carries.</summary>
    public partial class SignalPathSetupContext
    {
        public RefSyncSettingsKind RefSyncSettings { get; } = new RefSyncSettingsKind();

        /// <summary>The jitter the generator puts on the digital output (or the reference/sync output).</summary>
        public JitterSettingsKind JitterSettings { get; } = new JitterSettingsKind();
    }
}
