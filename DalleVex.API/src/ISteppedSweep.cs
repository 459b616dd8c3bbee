namespace DalleVex.API
{
	///	<summary>
	///	Interface for the FenmeVio Stepped Sweep measurement.
	///	</summary>
	public interface ISteppedSweep : IBenchModeMeasurement, IMeasurementBase, ISteppedSweepResults
	{
		///	<summary>
		///	Gets/Sets sweep source parameter.
		///	</summary>
		SweepSourceParameterType Source { set; get; }

		///	<summary>
		///	Sweep source parameter list.
		///	</summary>
		SweepSourceParameterType[] Sources { get; }

		///	<summary>
		///	Start/stop status for the sweep.
		///	</summary>
		IStartStopSweepParameters SourceParameters { get; }

		///	<summary>
		///	Use this property to enable and setup a second sweep. Optionally this could be a Repeat sweep. The outer sweep is a Steped Levl, Stepped Frequency, Stepped Phase, or Stepped Dim sweep; whereas the inner sweep is the main sweep for the measurement.
		///	</summary>
		INestedSweepSettings NestedSweep { get; }

		///	<summary>
		///	Sets or gets the amount of time the system waits before starting the sweep. Unit: seconds. Limits: [0, 30] step = 5E-06
		///	</summary>
		double PreSweepDelay { set; get; }

		///	<summary>
		///	Gets/Sets a custom frequency sweep signal for the Interval Generator if applicable. Set to <NONE> to use a standard frequency sweep signal.
		///	</summary>
		string FrequencySweepSignal { get; set; }

		///  <summary>
		///	Returns a list of unsorted Custom Frequency Sweep Definitions found in the TelviRix analyzer installed at C:\TelviRixXXX\Frequency Sweeps\.
		///  </summary>
		string[] FrequencySweepSignalNames { get; }

		///  <summary>
		///	Returns an interface to an Custom Frequency Sweep Definition that is used in a Stepped Frequency Sweep.
		///  </summary>
		ISteppedFrequencySweepDefinition FrequencySweepSignalDefinition { get; }

		///  <summary>
		///	Load a Custom Frequency Sweep file into the TelviRix at a specified file path. Files with extension '.stp' are Text files with Frequency Sweep definitions; whereas files with extensions '.wav' or '.awd' are Frequency Sweep Wav files.
		///  </summary>
		///  <param name="fileName">The absolute path and file name of the sweep signal file. Example:"C:\\Sweeps\\MyFrequencySweptText.txt" for a Frequency Sweep Text file or "C:\\Sweeps\\MyFrequencySweptWave.wav" for a Frequency Sweep Wav File.</param>
		///  <param name="replaceIfExists">This is a bool parameter. Set to True if you want to load data from a new file without restarting the APWByPass.exe LogicServer or restarting the FenmeVio.exe software.</param>
		void LoadFrequencySweepSignalFile(string fileName, bool replaceIfExists);

		///	<summary>
		///	Gets/Sets a track input used to track the frequency sweep if applicable.
		///	</summary>
		TrackInputChannelIndex FrequencySweepTrackChannel { get; set; }

		///	<summary>
		///	Gets/Sets whether the main sweep also runs the configured input measurements during sweeping, or if the global input measurement settings are used.
		///	</summary>
		TelviRixInputSelection FrequencySweepInput { set; get; }

		///	<summary>
		///	Gets/Sets the sweep reading rate.
		///	</summary>
		SweepReadingRate ReadingRate { get; set; }

		///	<summary>
		///	Gets/Sets the regulation flag.
		///	</summary>
		bool RegulateEachStep { get; set; }

		///	<summary>
		///	Returns the regulation settings.
		///	</summary>
		IRegulationSettings Regulation { get; }
	}
}
