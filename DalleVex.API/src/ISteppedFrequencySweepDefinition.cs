using System;

namespace DalleVex.API
{
    ///	<summary>
    ///	Base InterFace for a Custom Frequency Sweep Definition
    ///	</summary>
    public interface ISteppedFrequencySweepDefinition
    {
		///	<summary>
		///	Returns the Name of the stepped frequency sweep signal. This property is read-only after a file has been loaded.
		///	</summary>
	    string Name { get; }

		///	<summary>
		///	Returns the Number of Points of the stepped frequency sweep signal. This property is read-only after a file has been loaded.
		///	</summary>
		int NumberOfPoints { get; }
	    
	    ///	<summary>
	    ///	Returns the Step Type of the stepped frequency sweep signal. This property is read-only after a file has been loaded.
	    ///	</summary>
	    SweepStepType StepType { get; }
	    
	    ///	<summary>
	    ///	Returns the average Step Size of the stepped frequency sweep signal points. This property is read-only after a file has been loaded.
	    ///	</summary>
	    double StepSize { get; }

		///	<summary>
		///	Returns the array of sweep values of the stepped frequency sweep signal. This property is read-only after a file has been loaded.
		///	</summary>
	    double[] SweepPoints { get; }
	    
	    ///	<summary>
	    ///	Returns the array of Dwell Times (seconds) of the stepped frequency sweep signal point values. This property is read-only after a file has been loaded.
	    ///	</summary>
	    double[] SweepPointDurations { get; }
	    
	    ///	<summary>
	    ///	Returns a flag indicating whether to include a Pilot Tone for Frequency for the stepped frequency sweep signal point values. This property is read-only after a file has been loaded.
	    ///	</summary>
	    bool IncludePilotTone { get; }

		///  <summary>
		///	Returns the Frequency of the Pilot Tone. This property is read-only after a file has been loaded.
		///  </summary>
		double PilotToneFrequency { get; }

		///  <summary>
		///	Returns the Duration in seconds of the Pilot Tone. This property is read-only after a file has been loaded.
		///  </summary>
		double PilotToneDuration { get; }

		///  <summary>
		///	Write the stepped frequency sweep signal points to a text file at the specified path with .txt and . Existing files will be overwritten. Each line nof the text file will contain 3 comma separated values in the format:  &lt;frequency in Hz&gt;,&lt;ms dwell time&gt;, &lt;gain&gt; The sweep signal file has extension '.txt'. Examples: "C:\\Sweeps\\MyFrequencySweptText.txt"
		///  </summary>
		///  <param name="fileName">The absolute path and file name of the .txt container file to export to.</param>
		void Export(string fileName);

		///  <summary>
		///	Writes the data loaded in the ISteppedFrequencySweepSignal object to .wav Stepped Frequency Sweep Wav File. The sweep signal values are interpolated if the sweep signal requires the generator's internal output sample rate to be changed to achieve the API's supported sweep rates. Existing files will always be overwritten. Examples:  "C:\\Sweeps\\MyFrequencySweptWave.wav"
		///  </summary>
		///  <param name="fileName">The absolute path and file name you wish to export to.</param>
		///  <param name="sampleRate">The sample rate to use for exporting the .wav file. Larger sample rates provide for greater accuracy during DACx00A playback. Common values would be: 48kHz, 96kHz, 192kHz, 384kHz, 768kHz, 1.536MHz and 3.072MHz.</param>
		///  <param name="bitDepth">The bit depth to use for exporting the .wav file. Common values would be: "Int8", "Int16", "Int24", and "Float32".</param>
		void ExportWav(string fileName, double sampleRate, WavExportBitDepth bitDepth);
    }
}
