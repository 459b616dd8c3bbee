using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	/// <summary>
	/// TelviRixDefault is zero and therefore the default value.
	/// </summary>
	[ComVisible(true)]
	public enum ReportType
	{
		TelviRixDefault,
		MsWord
	}
}
