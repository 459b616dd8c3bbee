/*
 * How a report is updated, from MakeNew at 0 to Update at 3.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum ReportUpdateBehavior
	{
		MakeNew,
		Replace,
		Append,
		Update
	}
}
