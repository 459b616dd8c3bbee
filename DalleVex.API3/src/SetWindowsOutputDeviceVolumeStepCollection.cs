using System.Collections;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents a set of Windows Device Volume steps for outputs
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
	public sealed class SetWindowsOutputDeviceVolumeStepCollection : IEnumerable
	{
		/// <summary>
		/// The wrapped collection of output-device volume steps.
		/// </summary>
		internal DalleVex.API.ISetWindowsOutputDeviceVolumeStepCollection Instance { get; }

		internal SetWindowsOutputDeviceVolumeStepCollection(DalleVex.API.ISetWindowsOutputDeviceVolumeStepCollection instance) { Instance = instance; }

		/// <summary>
		/// Gets the count of items contained in the collection.
		/// </summary>
		public int Count
		{
			get
			{
				return Instance.Count;
			}
		}

		/// <summary>
		/// Gets the sequence step at the specified sequence index.
		/// </summary>
		/// <param name="index">of sequence step to retrieve</param>
		/// <returns>newly created  step</returns>
		public SetWindowsOutputDeviceVolumeStep this[int index]
		{
			get
			{
				// A new wrapper is built on each access, around the backend step at that index.
				return new SetWindowsOutputDeviceVolumeStep(Instance[index]);
			}
		}

		/// <summary>
		/// Adds a Windows Device Volume step to the sequence.
		/// </summary>
		/// <returns>newly added step</returns>
		public SetWindowsOutputDeviceVolumeStep Add()
		{
			// The backend creates the step; this method only wraps it.
			return new SetWindowsOutputDeviceVolumeStep(Instance.Add());
		}

		/// <summary>
		/// Gets a .Net enumerator for this collection.
		/// </summary>
		/// <returns>item enumerator</returns>
		public IEnumerator GetEnumerator()
		{
			// Enumeration yields SetWindowsOutputDeviceVolumeStep wrappers, as the indexer does.
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
}
