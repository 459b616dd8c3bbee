/*
 * Parameters a nested sweep can step, with None at 0.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum NestedSweepParameterType
	{
		None,
		/// <summary>
		/// Names shared with RegulationSource do not share numbers: GeneratorFrequency is 1 here
		/// but 0 there. Switcher and Dcx have no counterpart there, so convert between the two by
		/// name.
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
		Switcher,
		DcxDcv1,
		DcxDcv2,
		Dcx,
		JitterFrequency,
		JitterLevelUi,
		JitterLevelSec,
		BluetoothAbsoluteVolume,
		VBias
	}
}
