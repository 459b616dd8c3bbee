namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The input's EQ curves, one a channel.</summary>
    public partial class SignalPathInputConnectorSettingsKind
    {
        public InputEqArrayKind InputEq { get; } = new InputEqArrayKind();
    }
}
