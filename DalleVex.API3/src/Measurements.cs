using API = DalleVex.API;

namespace DalleVex.API3
{
	#region BandpassLevelSweepSettlingParametersCollection

	/// <summary>
	/// Represents a collection of settling parameter objects.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public sealed class BandpassLevelSweepSettlingParametersCollection
	{
		/// <summary>
		/// The collection wrapper keeps the given interface without a null check; Level wraps it
		/// again on each read.
		/// </summary>
		internal BandpassLevelSweepSettlingParametersCollection(API.IBandpassLevelSweepSettlingParametersCollection instance)
		{
			this.Instance = instance;
		}

		internal API.IBandpassLevelSweepSettlingParametersCollection Instance { get; private set; }

		#region IBandpassLevelSweepSettlingParametersCollection

		/// <summary>
		/// Gets the settling parameters for the level meter.
		/// </summary>
		public SettlingParameters Level
		{
			// A new SettlingParameters wrapper is made per access, all over the same underlying
			// level settling object.
			get { return new SettlingParameters(this.Instance.Level); }
		}

		#endregion
	}

	#endregion

	#region BandpassSettlingParametersCollection

	/// <summary>
	/// Represents a collection of settling parameter objects.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public sealed class BandpassSettlingParametersCollection
	{
		/// <summary>
		/// This is bound once to the underlying collection, with no null check.
		/// </summary>
		internal BandpassSettlingParametersCollection(API.IBandpassSettlingParametersCollection instance)
		{
			this.Instance = instance;
		}

		internal API.IBandpassSettlingParametersCollection Instance { get; private set; }

		#region IBandpassSettlingParametersCollection

		/// <summary>
		/// Gets the settling parameters for the level meter.
		/// </summary>
		public SettlingParameters Level
		{
			// Each read builds a fresh wrapper; edits through any of them reach the same
			// underlying object.
			get { return new SettlingParameters(this.Instance.Level); }
		}

		#endregion
	}

	#endregion

	#region BaseSetting

	/// <summary>
	/// Represents a base settings object.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public sealed class BaseSetting
	{
		/// <summary>
		/// This stores the base setting interface as given, and it is used only through the members
		/// below.
		/// </summary>
		internal BaseSetting(API.IBaseSetting instance)
		{
			this.Instance = instance;
		}

		internal API.IBaseSetting Instance { get; private set; }

		#region IBaseSetting

		/// <summary>
		/// Gets the collection of select setting names.
		/// </summary>
		public string[] Values
		{
			// The array comes straight from the underlying interface.
			get { return this.Instance.Values; }
		}

		/// <summary>
		/// Gets a flag that indicates whether the setting is currently active (True) or not (False). Inactive
		/// settings are not useful in measurements.
		/// </summary>
		public bool Active
		{
			// Active and IsEnabled are separate flags read independently from the instrument; one
			// does not imply the other here.
			get { return this.Instance.Active; }
		}

		/// <summary>
		/// Gets a flag that indicates whether the setting is currently enabled (True) or disabled (False).
		/// </summary>
		public bool IsEnabled
		{
			get { return this.Instance.IsEnabled; }
		}

		#endregion
	}

	#endregion

}
