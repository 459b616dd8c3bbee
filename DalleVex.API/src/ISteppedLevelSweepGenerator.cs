using System;

namespace DalleVex.API
{
	///	<summary>
	///	Base non-Analyzer Interface for the parameters of an TelviRixProject Stepped Level Sweep Generator.
	///	</summary>
	public interface ISteppedLevelSweepGenerator : ISplitSineGenerator
	{
		///	<summary>
		///	Sets/gets the analog generator sine mode. 
		///	</summary>
		AnalogSineGeneratorMode AnalogSineMode { set; get; }

		///	<summary>
		///	Sets/gets a bool to indicate if the generator should use the coherent sampling mode.
		///	</summary>
		bool PrecisionTune { set; get; }
        /// <summary>
        /// Returns the object that sets the generator amplitude at the sweep start, or the lower amplitude when sweeping (log) amplitude.
        /// </summary>
        IDoubleSetting AmplitudeStart { get; }

        /// <summary>
        /// Returns the object that sets the generator amplitude at the sweep stop, or the higher amplitude when sweeping (log) amplitude.
        /// </summary>
        IDoubleSetting AmplitudeStop { get; }

        /// <summary>
        /// Sets the DC value to offset the signal.
        /// </summary>
        IDoubleSetting Offset { get; }

        /// <summary>
        /// Returns the object with which you can set the generator frequency.
        /// </summary>
        IDoubleSetting Frequency { get; }

        /// <summary>
        /// Returns the object that sets the sweep parameters object that determines how the frequency is to sweep.
        /// </summary>
        ISweepParameters SweepParameters { get; }

		///	<summary>
		///	Set or reset a specified channel in the instrument's generator channel map.
		///	</summary>
		void SetChannelEnabled(OutputChannelIndex ch, bool enabled);

		///	<summary>
		///	Set or reset a specified channel in the instrument's generator channel map.
		///	</summary>
		///	<p/>For MIMO systems, indexes greater than 15 represent channels on expander units (Channel 16 on unit 2 would be " ch = 17").
		void SetChannelEnabled(int ch, bool enabled);

		///	<summary>
		///	Returns the enabled state of a speciifed input channel in the FenmeVio instrument.
		///	</summary>
		bool GetChannelEnabled(OutputChannelIndex ch);

		///	<summary>
		///	Returns the enabled state of a speciifed input channel in the FenmeVio instrument.
		///	</summary>
		///	<p/>For MIMO systems, indexes greater than 15 represent channels on expander units (Channel 16 on unit 2 would be " ch = 17").
		bool GetChannelEnabled(int ch);

		///	<summary>
		///	Returns which generator type is selected; that is, whether the generator selected is mono, Dual, narrow band, wide band, or arbitrary.
		///	</summary>
		SplitSineGeneratorType Type { get; }

        /// <summary>
        /// Gets/Sets the noise shape to use for generators that support noise signals.
        /// </summary>
        NoiseShape NoiseShape { get; set; }
	}
}
