using System.Runtime.InteropServices;

namespace DalleVex.API3
{
/// <summary>
/// Settling parameters for a Jitter Level Sweep measurement.
/// </summary>
[ClassInterface(ClassInterfaceType.AutoDual)]
[ComVisible(true)]
public sealed class JitterLevelSweepSettlingParametersCollection
{
	/// <summary>
	/// Set once by the constructor; both members read from it.
	/// </summary>
	internal API.IJitterLevelSweepSettlingParametersCollection Instance { get; }

	/// <summary>
	/// Stores the argument without checking it for null.
	/// </summary>
	internal JitterLevelSweepSettlingParametersCollection(API.IJitterLevelSweepSettlingParametersCollection instance) 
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
}
}
