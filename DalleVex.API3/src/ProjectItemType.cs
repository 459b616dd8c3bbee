/*
 * Kinds of project item, numbered from Image at 0 to Edid at 10. COM clients see these numbers, so
 * inserting a kind mid-list renumbers every kind after it.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum ProjectItemType
	{
		Image,
		Waveform,
		CustomReportLayout,
		MultitoneSignalDefinition,
		FrequencySweepDefinition,
		OutputEqDefinition,
		AmplifierCorrectionCurve,
		ExportDataSpecification,
		LimitOffsetCurve,
		CapabilityDataStructure,
		Edid
	}
}
