using System.Runtime.InteropServices;

namespace DalleVex.API3
{
/// <summary>
/// The collection of settling parameters of the Ansi IMD Frequency Sweep measurement. </summary>
[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
public sealed class AnsiS322ImdFrequencySweepSettlingParametersCollection
{
	/// <summary>
	/// Wrapped collection; only one settling parameter set is exposed.
	/// </summary>
	internal API.IAnsiS322ImdFrequencySweepSettlingParametersCollection Instance { get; private set; }

	internal AnsiS322ImdFrequencySweepSettlingParametersCollection(API.IAnsiS322ImdFrequencySweepSettlingParametersCollection instance)
	{
		Instance = instance;
	}

	public SettlingParameters TotalFrequencyDistortionSettlingParams
	{
		// Settling for the total frequency distortion result; a new wrapper is built on each read.
		get { return new SettlingParameters(Instance.TotalFrequencyDistortionSettlingParams); }
	}
}
}
