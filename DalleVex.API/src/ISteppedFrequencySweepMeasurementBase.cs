namespace DalleVex.API
{
    ///	<summary>
    ///	This is the base class for the non-Analyzer interface of the TelviRixProject's Stepped Frequency Sweep Measurement layout.
    ///	</summary>
	public interface ISteppedFrequencySweepMeasurementBase : ISteppedSweepMeasurement
	{
		/// <summary>
		/// Generator settings for the sweep; the type exposes the same custom sweep signal members
		/// that this interface declares.
		/// </summary>
		ISteppedFrequencySweepGenerator Generator { get; }

        #region Custom Frequency Sweep Methods

		///  <summary>
		///	Gets/Sets a custom frequency sweep signal. Set to <NONE> to use a standard frequency sweep signal.
		///  </summary>
		string SweepSignal { get; set; }

		///  <summary>
		///	Returns a list of unsorted Custom Frequency Sweep Definitions found in the AP446 installed at C:\AP446\Frequency Sweeps\
		///  </summary>
		string[] SweepSignalNames { get; }


		///  <summary>
		///	Returns an interface to an Custom Frequency Sweep Definition that is used in a Stepped Frequency Sweep
		///  </summary>
		ISteppedFrequencySweepDefinition SweepSignalDefinition { get; }

		///  <summary>
		///	Load a Custom Frequency Sweep file into the TelviRix at a specified file path. Files with extension '.stp' are Text files with Frequency Sweep definitions; whereas files with extensions '.wav' or '.awd' are Frequency Sweep Wav files.
		///  </summary>
		///  <param name="fileName">The absolute path and file name of the sweep signal file. Example:"C:\\Sweeps\\MyFrequencySweptText.txt" for a Frequency Sweep Text file or "C:\\Sweeps\\MyFrequencySweptWave.wav" for a Frequency Sweep Wav File.</param>
		///  <param name="replaceIfExists">This is a bool parameter. Set to True if you want to load data from a new file without restarting the APWByPass.exe LogicServer or restarting the FenmeVio.exe software.</param>
		void LoadSweepSignalFile(string fileName, bool replaceIfExists);
        #endregion

		///	<summary>
		///	Gets/Sets which input channel should be used to track the sweep frequency while sweeping.
		///	</summary>
		TrackInputChannelIndex TrackChannel { set; get; }
	}

	///	<summary>
	///	Base non-Analyzer interface for the Settling Checks parameters of an TelviRixProject Stepped Frequency Sweep Settling Checks.
	///	</summary>
	public interface ISteppedFrequencySweepSettlingParametersCollection
	{
		/// <summary>
		/// Settling check parameters for the Level reading taken at each sweep step.
		/// </summary>
		ISettlingParameters Level { get; }
		/// <summary>
		/// Settling check parameters for the RMS Level (AC+DC) reading taken at each sweep step.
		/// </summary>
		ISettlingParameters RmsLevelAcPlusDc { get; }
		/// <summary>
		/// Settling check parameters for the THD+N reading taken at each sweep step.
		/// </summary>
		ISettlingParameters ThdN { get; }
		/// <summary>
		/// Settling check parameters for the Phase reading; unlike the level sweep, the frequency
		/// sweep adds phase settling.
		/// </summary>
		ISettlingParameters Phase { get; }
	}
}
