using DalleVex.API;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The programmable serial receiver. It can follow the transmitter's clocks (SyncRxToTx),
    /// which it offers while the signal path's output is the PSIO transmitter, or read back what
    /// the transmitter sends (Loopback); in either case its own settings are not in use.
    /// </summary>
    public class PsioRxKind : PsioSettingsKind, ISignalPathSetupPart
    {
        /// <summary>Why the receiver cannot follow the transmitter's clocks now.</summary>
        public const string SyncRxToTxUnavailableText = "The receiver follows the transmitter's clocks only while the output is the PSIO transmitter.";

        private SignalPathSetupContext _setup;

        public PsioRxKind()
            : this("PsioRxNormal")
        {
        }

        public PsioRxKind(string name)
            : base(name, BitClockAndFrameDir.Sink)
        {
            SyncRxToTx = Add(new BoolKind("SyncRxToTx"));
            Loopback = Add(new BoolKind("Loopback"));
            SyncRxToTxVisible = AddTransient(new BoolKind("SyncRxToTxVisible"));
            SyncRxToTxToolTip = AddTransient(new StringKind("SyncRxToTxToolTip", SyncRxToTxUnavailableText));
            SettingsActive = AddTransient(new BoolKind("SettingsActive", true));
            InitializePsioSettings();
            SyncRxToTx.ValueChanged += (s, e) => UpdateSync();
            Loopback.ValueChanged += (s, e) => UpdateSync();
        }

        /// <summary>Whether the receiver follows the transmitter's clocks.</summary>
        public BoolKind SyncRxToTx { get; }

        /// <summary>Whether the receiver reads back what the transmitter sends.</summary>
        public BoolKind Loopback { get; }

        /// <summary>Whether following the transmitter is offered (the output is the PSIO transmitter).</summary>
        public BoolKind SyncRxToTxVisible { get; }

        public StringKind SyncRxToTxToolTip { get; }

        /// <summary>Whether the receiver's own settings are in use (neither synced nor looped back).</summary>
        public BoolKind SettingsActive { get; }

        public void AttachTo(SignalPathSetupContext setup)
        {
            _setup = setup;
            setup.OutputConnector.ValueChanged += (s, e) => UpdateSync();
            UpdateSync();
        }

        private void UpdateSync()
        {
            bool visible = _setup != null && _setup.OutputConnector.Value == OutputConnectorType.PSIO;
            Follow(SyncRxToTxVisible, visible);
            Follow(SyncRxToTxToolTip, visible ? string.Empty : SyncRxToTxUnavailableText);
            Follow(SettingsActive, !(visible && SyncRxToTx.Value) && !Loopback.Value);
        }
    }
}
