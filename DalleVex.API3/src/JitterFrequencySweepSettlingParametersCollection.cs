using System.Runtime.InteropServices;

namespace DalleVex.API3
{
/// <summary>
/// Settling parameters for a Jitter Frequency Sweep measurement.
/// </summary>
[ClassInterface(ClassInterfaceType.AutoDual)]
[ComVisible(true)]
public sealed class JitterFrequencySweepSettlingParametersCollection
{
	/// <summary>
	/// Set once by the constructor; all three members read from it.
	/// </summary>
	internal API.IJitterFrequencySweepSettlingParametersCollection Instance { get; }

	/// <summary>
	/// Stores the argument without checking it for null.
	/// </summary>
	internal JitterFrequencySweepSettlingParametersCollection(API.IJitterFrequencySweepSettlingParametersCollection instance) 
	{
		Instance = instance;
	}

	/// <summary>
	/// Level.
	/// </summary>
	public SettlingParameters Level => new SettlingParameters(Instance.Level);

	/// <summary>
	/// THD+N.
	/// </summary>
	public SettlingParameters ThdN => new SettlingParameters(Instance.ThdN);

	/// <summary>
	/// Phase.
	/// </summary>
	public SettlingParameters Phase => new SettlingParameters(Instance.Phase);
}
}
