/*
 * Parameters that regulation can adjust, numbered 0 to 17.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum RegulationSource
	{
		/// <summary>
		/// GeneratorFrequency is 0 here but 1 in NestedSweepParameterType. The Dcx entries here are
		/// DcxDcv1Level and DcxDcv2Level, so map between the two enums member by member rather than
		/// casting.
		/// </summary>
		GeneratorFrequency,
		DualSineFrequencyA,
		DualSineFrequencyB,
		ImdFrequency1,
		ImdFrequency2,
		DfdMeanFrequency,
		DfdDiffFrequency,
		GeneratorPhase,
		GeneratorLevel,
		GeneratorOffset,
		OutputSampleRate,
		RefSyncOutputRate,
		JitterFrequency,
		JitterLevelUi,
		JitterLevelSec,
		DcxDcv1Level,
		DcxDcv2Level,
		VBias
	}
}
