namespace DalleVex.API
{
	/// <summary>
	/// Analog generator signal that loops waveform(s) from files, disk, memory or an internal noise generator.
	/// </summary>
	public interface IMeasurementRecorderGenerator : IBatchSquareWithArbGenerator, IBatchSineGenerator, IGenerator, IArbitraryGenerator, IWaveformGenerator, ISplitSineGenerator
	{
		/// <summary>
		/// Enables or disables outputting an arbitrary signal from the generator when performing a measurement recorder measurement.
		/// </summary>
		bool On { get; set; }

		/// <summary>
		/// Loops the waveform(s) when performing a measurement recorder measurement. If set to true, the generator will loop as long as the measurement is 
		/// active. Data capture for your measurement will potentially continue until you run out of storage space or memory (depending on what type of 
		/// waveform file you have loaded. If set to false, the generator will output the waveform once. This setting works very similar to the sequence 
		/// record step.
		/// </summary>
		bool LoopWaveform { get; set; }

		/// <summary>
		/// Only valid if <see cref="LoopWaveform"/> is set to false. Sets the number of times that the arbitrary waveform will be repeated. If measurement 
		/// settling time is longer than this time, the generator will go on wait.
		/// </summary>
		int RepeatWaveformCount { get; set; }
	}
}
