#region UsedNamespaces
using System.CodeDom.Compiler;
using System.Collections;
using DalleVex.API.Attributes;
#endregion
namespace DalleVex.API
{
	#region Interface - ISetWindowsDeviceVolumeStep
	/// <summary>Interface that represents a sequence step that sets the Windows device volume.</summary>
	public interface ISetWindowsDeviceVolumeStep : ISequenceStep
	{
		/// <summary>Sets whether this step is enabled.</summary>
		bool Enabled { get; set; }
        /// <summary>
        /// Gets the volume control switch.
        /// </summary>
        double[] GetVolume();
        /// <summary>
        /// Sets the volume control switch
        /// </summary>
        /// <param name="channelVolumes">The volumes to set to each channel.</param>
        void SetVolume(double[] channelVolumes);
	}
    #endregion
    #region Interface - ISetWindowsInputDeviceVolumeStepCollection
    /// <summary>
    /// Interface that represents a collection of SetWindowsInputDeviceVolumeStep objects.
    /// </summary>
    [GeneratedCode("APICodeGenerator", "1.0.0.0")]
    public interface ISetWindowsInputDeviceVolumeStepCollection : IEnumerable
    {
        /// <summary>Gets the number of SetWindowsInputDeviceVolume Steps in the collection.</summary>
        int Count { get; }
        /// <summary>Gets a SetWindowsInputDeviceVolume Step based on its zero-based index in the SetWindowsInputDeviceVolume Steps collection.</summary>
        /// <param name="index">Zero-based index of the SetWindowsInputDeviceVolume Step to retrieve.</param>
        ISetWindowsInputDeviceVolumeStep this[int index] { get; }
        /// <summary>Adds a SetWindowsInputDeviceVolume Step item to the collection and returns an interface which represents the newly added step</summary>
        ISetWindowsInputDeviceVolumeStep Add();
    }
    #endregion
    #region Interface - ISetWindowsOutputDeviceVolumeStepCollection
    /// <summary>
    /// Interface that represents a collection of SetWindowsOutputDeviceVolumeStep objects.
    /// </summary>
    [GeneratedCode("APICodeGenerator", "1.0.0.0")]
    public interface ISetWindowsOutputDeviceVolumeStepCollection : IEnumerable
    {
        /// <summary>Gets the number of SetWindowsOutputDeviceVolume Steps in the collection.</summary>
        int Count { get; }
        /// <summary>Gets a SetWindowsOutputDeviceVolume Step based on its zero-based index in the SetWindowsOutputDeviceVolume Steps collection.</summary>
        /// <param name="index">Zero-based index of the SetWindowsOutputDeviceVolume Step to retrieve.</param>
        ISetWindowsOutputDeviceVolumeStep this[int index] { get; }
        /// <summary>Adds a SetWindowsOutputDeviceVolume Step item to the collection and returns an interface which represents the newly added step</summary>
        ISetWindowsOutputDeviceVolumeStep Add();
    }
    #endregion
}
