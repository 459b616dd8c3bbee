using DalleVex.API.Attributes;
using System.ComponentModel;

namespace DalleVex.API
{
	/// <summary>
	/// A class representing information about an instrument module in the instrument.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public interface IInstrumentModule
	{
		/// <summary>
		/// A string representing the instrument module name.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// A string representing the instrument module info.
		/// </summary>
		string Info { get; }

		/// <summary>
		/// A string representing the instrument module board name.
		/// </summary>
		string BoardName { get; }

		/// <summary>
		/// An integer representing the instrument module software version major revision.
		/// </summary>
		int SwVersionMajorRevision { get; }

		/// <summary>
		/// An integer representing the instrument module software version minor revision.
		/// </summary>
		int SwVersionMinorRevision { get; }

		/// <summary>
		/// A string representing the instrument module signature.
		/// </summary>
		string Signature { get; }
	}
}
