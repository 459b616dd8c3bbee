using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The programmable serial transmitter: by default it drives the clocks from its own master clock; it adds dither.</summary>
    public class PsioTxKind : PsioSettingsKind
    {
        public PsioTxKind()
            : base("PsioTx", BitClockAndFrameDir.Source)
        {
            IsDitherEnabled = Add(new BoolKind("Dither"));
            InitializePsioSettings();
        }

        public BoolKind IsDitherEnabled { get; }
    }
}
