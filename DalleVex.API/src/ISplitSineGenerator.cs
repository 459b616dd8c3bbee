using System;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
	///	<summary>
	///	Base non-Analyzer interface for the Split Sine parameters of an TelviRixProject.
	///	</summary>
	public interface ISplitSineGenerator : IWaveformGenerator
	{
		///	<summary> Deprecated --  Use Generator.SingVarPhase instead */ </summary>
		///	<summary>
		///	Returns the Split Phase settings object for the generator.
		///	</summary>
		[System.Obsolete("This property is obsolete.  Use SineVarPhase instead.", false)]
		[ObsoleteInVersion("4.0")]
		ISplitPhaseGenerator SplitPhase { get; }

		///	<summary> Deprecated --  Use Generator.SineDual instead */ </summary>
		///	<summary>
		///	Returns the Split Frequency settings object for the generator.
		///	</summary>
		[System.Obsolete("This property is obsolete.  Use SineDual instead.", false)]
		[ObsoleteInVersion("4.0")]
		ISplitFrequencyGenerator SplitFrequency { get; }

		///	<summary>
		///	Gets the SineDual settings for setting up either a split frequency or split amplitude for the analog sine generator.
		///	</summary>
		ISineDualGenerator SineDual { get; }

		///	<summary>
		///	Gets the SineVarPhase settings for setting up a split phase for the analog sine generator.
		///	</summary>
		ISineVarPhaseGenerator SineVarPhase { get; }
	}
}
