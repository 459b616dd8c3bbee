namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The root's Bluetooth modules: the classic module and the Bluetooth 5 (LE audio) module.</summary>
    public partial class CoronaKind
    {
        public BluetoothKind Bluetooth { get; } = new BluetoothKind();

        public Bluetooth5Kind Bluetooth5 { get; } = new Bluetooth5Kind();
    }
}
