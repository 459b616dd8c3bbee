/*
 * Exposes four read-only fault flags, each forwarded from an API.IAPx1701Faults instance on every
 * access without caching.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
/// <summary>Provides information about faults in the TelviRix hardware</summary>
[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
public sealed class TelviRix1701Faults
{
	internal API.IAPx1701Faults Instance { get; private set; }

	internal TelviRix1701Faults(API.IAPx1701Faults instance)
	{
		Instance = instance;
	}

	public bool Temp
	{
		get { return Instance.Temp; }
	}

	public bool Power
	{
		get { return Instance.Power; }
	}

	/// <summary>
	/// Current1 and Current2 are separate flags, each read from its own member on Instance.
	/// </summary>
	public bool Current1
	{
		get { return Instance.Current1; }
	}

	public bool Current2
	{
		get { return Instance.Current2; }
	}
}
}
