namespace DalleVex.API
{
	///	<summary>
	///	Parameters for the FenmeVio SINAD generator.
	///	</summary>
	public interface ISinadGenerator : IArbitraryGenerator
	{
		///	<summary>
		///	Getter returns an enum indicating the instrument generator's current operating mode.
		///	</summary>
		SinadGeneratorType GeneratorType { get; }

		///	<summary>
		///	Sets/gets the analog generator sine mode. 
		///	</summary>
		AnalogSineGeneratorMode AnalogSineMode { set; get; }

		///	<summary>
		///	Sets/gets a bool to indicate if the generator should use the coherent sampling mode.
		///	</summary>
		bool PrecisionTune { set; get; }

		///	<summary>
		///	Returns/enables the generator.
		///	</summary>
		bool On { set; get; }
	}
}
