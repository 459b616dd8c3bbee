/*
 * COM-visible choice between the most recent meter data set and a specific one. MostRecent is 0,
 * so it is the default value.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum MeterDataSetType
	{
		MostRecent,
		Specific
	}
}
