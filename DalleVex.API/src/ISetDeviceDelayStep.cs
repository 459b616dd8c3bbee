#region UsedNamespaces
using System.CodeDom.Compiler;
using System.Collections;
using System.Windows.Forms;
using DalleVex.API.Attributes;
#endregion
namespace DalleVex.API
{
    #region Interface - ISetDeviceDelayStep
    /// <summary>Interface that represents a sequence step that sets the audio DUT's delay for continuous stream mode.</summary>
    public interface ISetDeviceDelayStep : ISequenceStep
    {
        /// <summary>Sets whether this step is enabled.</summary>
        bool Enabled { get; set; }
        /// <summary>Interface for audio DUT's delay settings.</summary>
        IDutDelaySettings Settings { get; }
        /// <summary>Interface for delay generator.</summary>
        IDelayGenerator Generator { get; }
        /// <summary>Sets the measured input channel to measure.</summary>
        InputChannelIndex MeasuredChannel { get; set; }
    }
    #endregion
    #region Interface - ISetDeviceDelayStepCollection
    /// <summary>Interface that represents a collection of ISetDeviceDelayStep objects.</summary>
    [GeneratedCode("APICodeGenerator", "1.0.0.0")]
    public interface ISetDeviceDelayStepCollection : IEnumerable
    {
        /// <summary>Gets the number of SetDeviceDelayStep objects in the collection.</summary>
        int Count { get; }
        /// <summary>Gets an interface which represents the SetDeviceDelayStep object at the specified index.</summary>
        /// <param name="index">The index of the SetDeviceDelayStep object to retrieve.</param>
        ISetDeviceDelayStep this[int index] { get; }
    }
    #endregion
}
