namespace DalleVex.API
{
	///	<summary>
	///	Base non-Analyzer interface for the Split Frequency parameters of an TelviRixProject Sigma-Delta Modulator Generator.
	///	</summary>
	public interface ISineDualGenerator : IGeneratorChannelAssignments
	{
		///	<summary>
		///	Returns the frequency f2 setting of the generator's split frequency parameters.
		///	</summary>
		IDoubleSetting FrequencyB { get; }

		///	<summary>
		///	Sets/gets the whether the split frequency f1 f2 generator setting is enabled.
		///	</summary>
		bool Split { set; get; }

		///	<summary>
		///	Returns the frequency 1 to frequency 2 (f1 to f2) amplitude ratio parameter setting of the generator's split frequency parameters.
		///	</summary>
		IDoubleSetting Frequency1ToFrequency2AmplitudeRatio { get; }
	}
}
