using System.Collections;

namespace DalleVex.API
{
	/// <summary>
	/// An collection of settled results.
	/// </summary>
    public interface ISettledResultCollection : IEnumerable
    {
		/// <summary>Gets the number of settled results in the collection.</summary>
		int Count { get; }

		/// <summary>Gets the settled result at the specified index.</summary>
		/// <param name="index">Index of the settled result to retrieve.</param>
		ISettledResult this[int index] { get; }

		/// <summary>Gets the settled result for the specified meter type.</summary>
		/// <param name="index">The meter type of the settled result to retrieve.</param>
		ISettledResult this[SettlingMeterType index] { get; }
    }
}
