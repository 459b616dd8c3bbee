namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>The advanced configuration of the analog outputs.</summary>
        public AnalogOutputConfigurationKind AdvancedAnalogOutputConfiguration { get; } = new AnalogOutputConfigurationKind();

        /// <summary>The DCX module's outputs, ports and multimeter.</summary>
        public DCxSettingsKind DcxSettings { get; } = new DCxSettingsKind();

        /// <summary>The trigger connectors.</summary>
        public TriggerSettingsKind TriggerSettings { get; } = new TriggerSettingsKind();
    }
}
