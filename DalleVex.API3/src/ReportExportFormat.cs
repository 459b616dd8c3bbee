/*
 * Report export formats, starting with Pdf at 0.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum ReportExportFormat
	{
		Pdf,
		Html,
		Rtf,
		Xlsx,
		/// <summary>
		/// Value 4 is unused. Xlsx is 3, Text is set to 5, and Matlab follows at 6.
		/// </summary>
		Text = 5,
		Matlab
	}
}
