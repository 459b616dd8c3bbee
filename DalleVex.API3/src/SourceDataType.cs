using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Indicates how the measured source data was obtained.
	/// </summary>
	[ComVisible(true)]
	public enum SourceDataType
	{
		/// <summary>
		/// Measured by TelviRix.
		/// </summary>
		Measured,
		/// <summary>
		/// Imported from a .sdy file.
		/// </summary>
		Imported,
		/// <summary>
		/// Custom data set with API Commands.
		/// </summary>
		CustomData,
	}
}
