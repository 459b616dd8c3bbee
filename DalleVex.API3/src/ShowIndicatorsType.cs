/*
 * Where indicators are shown: Never at 0, then Top, OnTraces and Bottom.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum ShowIndicatorsType
	{
		Never,
		Top,
		OnTraces,
		Bottom
	}
}
