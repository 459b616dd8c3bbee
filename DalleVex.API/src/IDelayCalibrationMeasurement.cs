namespace DalleVex.API
{
	/// <summary>
	/// The delay calibration measurement.
	/// </summary>
	public interface IDelayCalibrationMeasurement : IMeasurement
	{
	}
}
