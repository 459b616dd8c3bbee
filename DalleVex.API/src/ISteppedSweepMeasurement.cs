using DalleVex.API.Attributes;

namespace DalleVex.API
{
	///	<summary>
	///	This is the base interface for all the TelviRixProject's Sweeping type measurements, such as the Burst Noise Measurement, the Swept Notch Measurement, the Stepped Notch Measurement, the Stepped Frequency Sweep Measurement, and the Stepped Level Sweep Measurement.
	///	</summary>
	public interface ISteppedSweepMeasurement : IBatchMeasurementWithAppend
	{
		///	<summary>
		///	Returns the Analog Level Checks settings object.
		///	</summary>
		IAnalogInputRanges AnalogInputRanges { get; }
	}
}
