namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>The advanced digital output's impairments.</summary>
        public AdioTxVars AdioTx { get; } = new AdioTxVars();
    }
}
