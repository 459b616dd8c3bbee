using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// A Windows Device Volume step
    /// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	public sealed class SetWindowsInputDeviceVolumeStep
	{
		/// <summary>
		/// The wrapped input-side step; the volume and enable members go through
		/// ISetWindowsDeviceVolumeStep, and the step members through ISequenceStep.
		/// </summary>
		internal DalleVex.API.ISetWindowsInputDeviceVolumeStep Instance { get; }

		internal SetWindowsInputDeviceVolumeStep(DalleVex.API.ISetWindowsInputDeviceVolumeStep instance) { Instance = instance; }

		/// <summary>
		/// Gets the enabled state of a step.
		/// </summary>
		/// <returns>enabled state</returns>
		public bool Enabled
		{
			// This cast throws InvalidCastException if the backend object does not implement
			// ISetWindowsDeviceVolumeStep.
			get { return ((DalleVex.API.ISetWindowsDeviceVolumeStep)Instance).Enabled; }
			set { ((DalleVex.API.ISetWindowsDeviceVolumeStep)Instance).Enabled = value; }
		}

		/// <summary>
		/// Gets the device volume for each channel.
		/// </summary>
		/// <returns>double volume array</returns>
		public double[] GetVolume()
		{
			// The backend's per-channel array is returned as is.
			return ((DalleVex.API.ISetWindowsDeviceVolumeStep)Instance).GetVolume();
		}

		/// <summary>
		/// Sets the device volume for each channel.
		/// </summary>
		/// <param name="channelVolumes">double volume array</param>
		public void SetVolume([In] ref double[] channelVolumes)
		{
			((DalleVex.API.ISetWindowsDeviceVolumeStep)Instance).SetVolume(channelVolumes);
		}

		/// <summary>
		/// Windows Device Volume step name. Any name you give the step.
		/// </summary>
		public string Name
		{
			// The step members need their own cast to ISequenceStep, which is separate from the
			// volume interface.
			get { return ((DalleVex.API.ISequenceStep)Instance).Name; }
			set { ((DalleVex.API.ISequenceStep)Instance).Name = value; }
		}

		/// <summary>
		/// Gets the sequence step type.
		/// </summary>
		public SequenceStepType StepType
		{
			get { return (SequenceStepType)((DalleVex.API.ISequenceStep)Instance).StepType; }
		}

		/// <summary>
		/// Gets indication of whether this step is deletable.
		/// </summary>
		public bool CanDelete
		{
			get { return ((DalleVex.API.ISequenceStep)Instance).CanDelete; }
		}

		/// <summary>
		/// Gets the zero-based index of the step within the sequence
		/// </summary>
		public int StepIndex
		{
			// Read from the backend each time, so it reflects any earlier moves or deletes.
			get { return ((DalleVex.API.ISequenceStep)Instance).StepIndex; }
		}

		/// <summary>
		/// Deletes the step.
		/// </summary>
		public void Delete()
		{
			((DalleVex.API.ISequenceStep)Instance).Delete();
		}

		/// <summary>
		/// Copies the state of the specified step to the clipboard.
		/// </summary>
		/// <returns>true if the step was copied to the clipboard; otherwise false</returns>
		public bool CopyToClipboard()
		{
			// The backend's result is returned unchanged.
			return ((DalleVex.API.ISequenceStep)Instance).CopyToClipboard();
		}

		/// <summary>
		/// Moves the step to the specified zero-based sequence index.
		/// </summary>
		/// <remarks>This method has no effect if the step cannot be moved to the specified sequence index.</remarks>
		/// <param name="index"> to move the sequence step to</param>
		public void MoveTo(int index)
		{
			((DalleVex.API.ISequenceStep)Instance).MoveTo(index);
		}
	}
}
