using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Indicates the type of the data set. Of the Xy data sets that have been plotted, lowest number represents oldest, and highest number represents the most recent; this is the reverse of the index that is used to request the data in MeasurementObject.xyBaseData.
	/// </summary>
	[ComVisible(true)]
    public enum XYDataSetType
    {

		/// <summary>
		/// All is zero, MostRecent one and Specific two; the data-set numbering in the summary is
		/// separate from these values.
		/// </summary>
		All,
		MostRecent,

		Specific,
    }
}
