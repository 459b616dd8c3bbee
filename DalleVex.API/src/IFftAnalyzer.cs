namespace DalleVex.API
{
	/// <summary>
	/// The FFT analyzer of bench mode.
	/// </summary>
	public interface IFftAnalyzer : IBenchModeMeasurement, IFftSettings, IFftResults
	{
	}
}
