using System;
using System.Collections;

namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class FailedSequenceResultCollection : IEnumerable
	{
		internal readonly IFailedSequenceResultCollection Instance;

		internal FailedSequenceResultCollection(IFailedSequenceResultCollection instance)
		{
			Instance = instance;
		}

		/// <summary>
		/// Gets the number of sequence results in this collection.
		/// </summary>
		/// <remarks>
		/// This count represents the number of SequenceResult instances available in this collection.
		/// </remarks>
		public int Count
		{
			get { return ((ISequenceSignalPathResultCollection)Instance).Count; }
		}

		/// <summary>
		/// Gets a result at the specified index from this collection.
		/// </summary>
		/// <param name="index">The index of the result item to get.</param>
		/// <returns>A SequenceResult instance at the specified index.</returns>
		/// <exception cref="ArgumentOutOfRangeException">index is not within the range 0 .. Count - 1.</exception>
		public SequenceResult this[int index]
		{
			get { return new SequenceResult(((ISequenceSignalPathResultCollection)Instance)[index]); }
		}

		/// <summary>
		/// Gets a collection of measure results.
		/// </summary>
		/// <returns>A collection of measure results.</returns>
		/// <remarks>
		/// You must specify a signal path (Test) and step (Measurement).
		/// </remarks>
		public SequenceResultCollection GetResults(int signalPathIndex, int measurementIndex)
		{
			return new SequenceResultCollection(((ISequenceSignalPathResultCollection)Instance).GetResults(signalPathIndex, measurementIndex));
		}

		/// <summary>
		/// Gets a collection of measure results for a specified signal path with a specified measurement step name.
		/// </summary>
		/// <returns>A collection of measure results.</returns>
		/// <remarks>
		/// You must specify a signal path (Test) index and a unique step (Measurement) name.
		/// </remarks>
		public SequenceResultCollection GetResults(int signalPathIndex, string measurementName)
		{
			return new SequenceResultCollection(((ISequenceSignalPathResultCollection)Instance).GetResults(signalPathIndex, measurementName));
		}
		
		/// <summary>
		/// Gets a collection of measure results for a specified measurement step in a specified signal path.
		/// </summary>
		/// <returns>A collection of measure results.</returns>
		/// <remarks>
		/// You must specify a signal path (Test) name and step (Measurement) index.
		/// </remarks>
		public SequenceResultCollection GetResults(string signalPathName, int measurementIndex)
		{
			return new SequenceResultCollection(((ISequenceSignalPathResultCollection)Instance).GetResults(signalPathName, measurementIndex));
		}

		/// <summary>
		/// Gets a collection of measure results for a specified measurement step in a specified signal path.
		/// </summary>
		/// <returns>A collection of measure results.</returns>
		/// <remarks>
		/// You must specify a signal path (Test) name and step (Measurement) name. The (Test) name and (Measurement) name has a unique name within the signal path and measurement.
		/// </remarks>
		public SequenceResultCollection GetResults(string signalPathName, string measurementName)
		{
			return new SequenceResultCollection(((ISequenceSignalPathResultCollection)Instance).GetResults(signalPathName, measurementName));
		}

		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
}
