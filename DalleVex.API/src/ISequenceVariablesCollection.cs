using System.Collections;

namespace DalleVex.API
{
    /// <summary>
    /// An interface which represents a collection of sequence variables.
    /// </summary>
	public interface ISequenceVariablesCollection : IEnumerable
	{
        /// <summary>The number of sequence variables in the collection.</summary>
		int Count { get; }

		/// <summary>Gets an interface which represents the sequence variable at the specified index.</summary>
		/// <param name="index">Index of the sequence variable to retrieve.</param>
		ISequenceVariable this[int index] { get; }

		/// <summary>Gets an interface which represents the sequence variable of the specified name.</summary>
		/// <param name="name">Name of the sequence variable to retrieve.</param>
		ISequenceVariable this[string name] { get; }
	}
}
