namespace DalleVex.API
{
	///	<summary>
	///	Base interface for the sine generator parameters of an TelviRixProject.
	///	</summary>
	public interface ISineGenerator : IGenerator
	{
		///	<summary>
		///	Returns the generator frequency setting.
		///	</summary>
		IDoubleSetting Frequency { get; }

		///	<summary>
		///	Sets/gets whether the generator is enabled.
		///	</summary>
		bool On { set; get; }

		///	<summary>
		///	Sets/gets the analog generator sine mode. 
		///	</summary>
		AnalogSineGeneratorMode AnalogSineMode { set; get; }

		///	<summary>
		///	Sets/gets a boolean to indicate if the generator should use the coherent sampling mode.
		///	</summary>
		bool PrecisionTune { set; get; }
	}
}
