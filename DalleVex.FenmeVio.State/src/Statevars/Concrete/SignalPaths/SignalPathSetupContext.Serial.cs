namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The digital serial (DSIO) and programmable serial (PSIO) interfaces of the signal path.</summary>
    public partial class SignalPathSetupContext
    {
        /// <summary>The serial receiver of the input.</summary>
        public SerialRxVars SerialRx { get; } = new SerialRxVars("SerialRxVars1");

        /// <summary>The serial receiver of the monitor path.</summary>
        public SerialRxVars SerialRxMonitor { get; } = new SerialRxVars("SerialRxVars2");

        public SerialTxVars SerialTx { get; } = new SerialTxVars();

        public PsioRxKind PsioRx { get; } = new PsioRxKind("PsioRxNormal");

        public PsioTxKind PsioTx { get; } = new PsioTxKind();
    }
}
