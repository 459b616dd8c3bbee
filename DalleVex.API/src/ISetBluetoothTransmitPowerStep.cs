#region UsedNamespaces
using System.CodeDom.Compiler;
using System.Collections;
using DalleVex.API.Attributes;
#endregion
namespace DalleVex.API
{
    #region Interface - ISetBluetoothTransmitPowerStep
    /// <summary>Interface that represents a sequence step that sets the audio DUT transmit power.</summary>
    public interface ISetBluetoothTransmitPowerStep : ISequenceStep
    {
        /// <summary>Sets whether the step is enabled.</summary>
        bool Enabled { get; set; }
        /// <summary>The audio DUT transmit power.</summary>
        BluetoothTransmitPower Power { get; set; }
    }
    #endregion
    #region Interface - ISetBluetoothTransmitPowerStepCollection
    /// <summary>Interface that represents a collection of ISetBluetoothTransmitPowerStep objects.</summary>
    [GeneratedCode("APICodeGenerator", "1.0.0.0")]
    public interface ISetBluetoothTransmitPowerStepCollection : IEnumerable
    {
        /// <summary>Gets the number of SetBluetoothTransmitPowerStep objects in the collection.</summary>
        int Count { get; }
        /// <summary>Gets an interface which represents the SetBluetoothTransmitPowerStep object at the specified index.</summary>
        /// <param name="index">The index of the SetBluetoothTransmitPowerStep object to retrieve.</param>
        ISetBluetoothTransmitPowerStep this[int index] { get; }
        /// <summary>Adds a SetBluetoothTransmitPowerStep object to the collection and returns an interface which represents the newly added step.</summary>
        ISetBluetoothTransmitPowerStep Add();
    }
    #endregion
}
