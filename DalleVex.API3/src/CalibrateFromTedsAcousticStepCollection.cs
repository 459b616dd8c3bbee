using System.Collections;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Represents a collection of calibrate from TEDS using Acoustics steps.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class CalibrateFromTedsAcousticStepCollection : IEnumerable
	{
		/// <summary>
		/// The wrapper forwards to the step collection interface.
		/// </summary>
		internal CalibrateFromTedsAcousticStepCollection(ICalibrateFromTedsAcousticStepCollection instance)
		{
			Instance = instance;
		}

		internal ICalibrateFromTedsAcousticStepCollection Instance { get; }

		/// <summary>
		/// Gets the number of steps in the collection.
		/// </summary>
		public int Count => Instance.Count;

		/// <summary>
		/// Gets the step at the specified index.
		/// </summary>
		/// <param name="index">The step index to retrieve.</param>
		/// <returns>The step at the specified index.</returns>
		public CalibrateFromTedsAcousticStep this[int index]
		{
			get { return new CalibrateFromTedsAcousticStep(Instance[index]); }
		}

		/// <summary>
		/// Adds a new step to the end of the collection.
		/// </summary>
		/// <returns>The newly added step.</returns>
		public CalibrateFromTedsAcousticStep Add()
		{
			return new CalibrateFromTedsAcousticStep(Instance.Add());
		}

		/// <summary>
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		/// <returns>A <see cref="IEnumerator"/> that can be used to iterate through the collection.</returns>
		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
}
