using DalleVex.API.Attributes;
using System.Collections.Generic;
using System.ComponentModel;

namespace DalleVex.API
{
	/// <summary>
	/// A collection of software controlled instrument modules.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public interface IInstrumentModuleCollection : System.Collections.IEnumerable
	{
		/// <summary>
		/// The number of software controlled instrument modules.
		/// </summary>
		int Count { get; }

		/// <summary>
		/// A software controlled instrument module.
		/// </summary>
		/// <param name="index">The module index, zero-based.</param>
		/// <returns>The <see cref="IInstrumentModule"/> object corresponding to the specified index.</returns>
		IInstrumentModule this[int index] { get; }
	}
}
