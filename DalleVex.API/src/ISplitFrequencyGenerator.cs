using System;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
	///	<summary>
	///	Base non-Analyzer interface for the Split Frequency parameters of an TelviRixProject Sigma-Delta Modulator Generator.
	///	Note: This interface is obsolete.  Use ISineDualGenerator instead.
	///	</summary>
	[System.Obsolete("This interface is obsolete.  Use ISineDualGenerator instead.", false)]
	[ObsoleteInVersion("4.0")]
	public interface ISplitFrequencyGenerator : IGeneratorChannelAssignments
	{
		///	<summary> Deprecated --  Use Generator.SineDual.FrequencyB instead */ </summary>
		///	<summary>
		///	Returns the frequency f2 setting of the generator's split frequency parameters.
		///	</summary>
		IDoubleSetting FrequencyB { get; }

		///	<summary> Deprecated --  Use Generator.SineDual.Split instead */ </summary>
		///	<summary>
		///	Sets/gets the whether the split frequency f1 f2 generator setting is enabled.
		///	</summary>
		bool Split { set; get; }

		///	<summary> Deprecated --  Use Generator.SineDual.Frequency1ToFrequency2AmplitudeRatio instead */ </summary>
		///	<summary>
		///	Returns the frequency 1 to frequency 2 (f1 to f2) amplitude ratio parameter setting of the generator's split frequency parameters.
		///	</summary>
		IDoubleSetting Frequency1ToFrequency2AmplitudeRatio { get; }
	}
}
