using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>What the instrument reads from the HDMI devices connected to it (running state; null while none reports one).</summary>
    public partial class CoronaKind
    {
        /// <summary>The EDID the display connected to the analyzer's HDMI output reports.</summary>
        [RunningState]
        public CustomKind<byte[]> EdidDataSource { get; } = new CustomKind<byte[]>("EdidDataSource");

        /// <summary>Whether that EDID was read, and why not; no receiver is connected at first.</summary>
        [RunningState]
        public EnumKind<EdidStatus> EdidStatusSource { get; } = new EnumKind<EdidStatus>("EdidStatusSource", EdidStatus.ReceiverNotConnected);

        /// <summary>The EDID of the display connected to the aux (monitor) output.</summary>
        [RunningState]
        public CustomKind<byte[]> EdidDataSink { get; } = new CustomKind<byte[]>("EdidDataSink");

        /// <summary>The capability data structure the eARC receiver connected to the output reports.</summary>
        [RunningState]
        public CustomKind<byte[]> EArcTxCdsData { get; } = new CustomKind<byte[]>("EArcTxCdsData");
    }
}
