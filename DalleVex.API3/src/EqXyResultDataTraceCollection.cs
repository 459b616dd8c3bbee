using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Repersents a collection of eq derived data traces for an EQ XY Graph.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
	public sealed class EqXyResultDataTraceCollection : System.Collections.IEnumerable
	{
		// The implementation object
		internal IEqXyResultDataTraceCollection Instance { get; private set; }

		// Constructor.  Only the API may create these.
		internal EqXyResultDataTraceCollection(IEqXyResultDataTraceCollection instance) { Instance = instance; }

		/// <summary>
		/// Gets a data trace for the given index.
		/// </summary>
		/// <remarks>
		/// If the specified index is out of range of the data trace collection, an TelviRix exception is thrown.
		/// Index is zero relative.
		/// </remarks>
		/// <param name="index">
		/// The index into the controls to return.
		/// </param>
		/// <returns>
		/// The data trace object for the given index.
		/// </returns>
		/// <exception cref="TelviRixOperationException">
		/// If the specified index is out of range of the data trace collection.
		/// </exception>
		public EqXyDataTrace this[int index]
		{
			// Each index access wraps the engine's trace anew. An out-of-range index is rejected
			// by the engine.
			get { return new EqXyDataTrace(Instance[index]); }
		}

		/// <summary>Adds a custom data trace to the EQ graph. You can add up to 8 custom traces.</summary>
		/// <returns>The new data trace.</returns>
		/// <exception cref="TelvirixOperationException">If you add more than 8 traces to the graph.</exception>
		public EqXyDataTrace Add()
		{
			// The engine enforces the limit of 8 custom traces and throws on the ninth.
			return new EqXyDataTrace(Instance.Add());
		}

		/// <summary>
		/// Returns the number of data traces in the collection.
		/// </summary>
		/// <returns>The number of data traces in the collection.</returns>
		public int Count
		{
			// Count and Remove go through IDerivedDataTraceCollection. The implementation object
			// must also implement it, or these members throw InvalidCastException.
			get { return ((IDerivedDataTraceCollection)Instance).Count; }
		}

		/// <summary>
		/// Removes a data trace by index number.
		/// </summary>
		/// <param name="index">Zero relative index of the data trace to remove.</param>	
		/// <exception cref="TelviRixOperationException">Thrown when the index is out of range.</exception>
		public void Remove(int index)
		{
			((IDerivedDataTraceCollection)Instance).Remove(index);
		}

		/// <summary>
		/// Returns an enumerator object for this collection.
		/// </summary>
		/// <returns>
		/// An enumerator object.
		/// </returns>
		public System.Collections.IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
	}
}
