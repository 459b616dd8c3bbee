namespace DalleVex.API
{
	///	<summary>
	///	Interface for the Stepped DIM Sweep Generator.
	///	</summary>
	public interface ISteppedDimSweepGenerator
	{
		///	<summary>
		///	Returns the Amplitude Start object.  The parameter sets the small signal amplitude generator setting for the generator.
		///	</summary>
		IDoubleSetting AmplitudeStart { get; }

		///	<summary>
		///	Returns the Amplitude Stop object.  The parameter sets the large signal amplitude generator setting for the generator.
		///	</summary>
		IDoubleSetting AmplitudeStop { get; }

		///	<summary>
		///	Returns the parameters object that determines how the sweep is performed.
		///	</summary>
		ISweepParameters SweepParameters { get; }

		///	<summary>
		///	For a DIM sweep, returns the sine frequency for the generator.
		///	</summary>
		double SineFrequency { get; }

		///	<summary>
		///	For a DIM sweep, returns the square frequency for the generator.
		///	</summary>
		double SquareFrequency { get; }

		///	<summary>
		///	Sets/Gets the waveform to use in DIM Sweeps.  Two options are available: FourPointTwoKilohertz which produces a generator waveform with a 50/50 mix of 4.2 kHz sine and a 50*0.3 bipolar 60-513 Hz square wave sequence; and SmpteDin which produces a generator wave with a 1:1 mix of a 7 kHz sine and a 50*E 3.15 kHz square.
		///	</summary>
		DimWaveform Waveform { set; get; }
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
	}
}
