namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>The ASIO profiles and the active one.</summary>
        public AsioKind AsioSettings { get; } = new AsioKind();
    }
}
