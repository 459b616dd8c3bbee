using System;

namespace DalleVex.API
{
    /// <summary>
    /// Generator type for a stepped frequency sweep.
    /// </summary>
	public interface ISteppedFrequencySweepGenerator : IArbitraryGenerator
	{
        /// <summary>
        /// Gets the EQ Settings for the sweep signal. Valid only when Sweep Signal is set to None.
        /// </summary>
		IGenEqSettings EQSettings { get; }

        /// <summary>
        /// Sets/gets the analog generator sine mode. 
        /// </summary>
        AnalogSineGeneratorMode AnalogSineMode { set; get; }

        /// <summary>
        /// Sets/gets a bool to indicate if the generator should use the coherent sampling mode.
        /// </summary>
		bool PrecisionTune { set; get; }


        /// <summary>
        /// Returns the object that sets the sweep's start frequency.
        /// </summary>
        IDoubleSetting StartFrequency { get; }

        /// <summary>
        /// Returns the object that sets the sweep's end frequency.
        /// </summary>
        IDoubleSetting StopFrequency { get; }

        /// <summary>
        /// Returns the object with the sweep's parameters.
        /// </summary>
        IFrequencySweepParameters SweepParameters { get; }

        /// <summary>
        /// Gets/Sets the signal to sweep. Set to <NONE> to sweep pure sine.
        /// </summary>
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

	    /// <summary>
	    /// Returns the generator type: mono, dual, narrow band, wide band , or arbitary.
	    /// </summary>
        GeneratorType Type { get; }
		/// <summary>
		/// Sets/gets the noise shape to use for generators that support noise signals.
		/// </summary>
		NoiseShape NoiseShape { set; get; }
    }
}
