namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// A step that acts on the Bluetooth link to the device under test (connect, disconnect, a
    /// profile command, an AT command ...); the project tree shows them with one icon.
    /// </summary>
    public abstract class BluetoothStepKind : SequenceStepKind
    {
    }
}
