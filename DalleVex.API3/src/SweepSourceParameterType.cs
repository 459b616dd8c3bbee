/*
 * Nineteen sweep source parameters numbered by declaration position, from ExternalFrequency at 0
 * to VBias at 18; COM callers pass these integers, so adding a member anywhere but the end
 * renumbers those after it.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum SweepSourceParameterType
	{
		ExternalFrequency,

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

		VBias,
	}
}
