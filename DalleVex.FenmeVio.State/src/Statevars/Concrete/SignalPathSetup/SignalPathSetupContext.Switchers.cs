namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>The switchers in front of the analyzer's inputs.</summary>
        public SwitchersConfigurationKind InputSwitchers { get; } = new SwitchersConfigurationKind("InputSwitchers");

        /// <summary>The switchers behind the analyzer's outputs.</summary>
        public SwitchersConfigurationKind OutputSwitchers { get; } = new SwitchersConfigurationKind("OutputSwitchers");
    }
}
