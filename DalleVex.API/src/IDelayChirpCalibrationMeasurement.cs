namespace DalleVex.API
{
	/// <summary>
	/// The delay calibration measurement with a chirp signal.
	/// </summary>
	public interface IDelayChirpCalibrationMeasurement : IMeasurement
	{
	}
}
