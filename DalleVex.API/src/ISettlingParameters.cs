using DalleVex.API.Attributes;

namespace DalleVex.API
{
	/// <summary>
	/// An interface which represents the settling parameters for one of multiple meter
	/// types in a settling measurement.
	/// </summary>
    public interface ISettlingParameters
    {
		/// <summary>Gets the type of meter.</summary>
		string Name { get; }

		/// <summary>Sets whether or not this meter is enabled.</summary>
        bool Enabled { get; set; }

		/// <summary>Resets the enabled state of the meter to TelviRix defaults.</summary>
		void Reset();
		
		/// <summary>Sets the settling mode (manual or dynamic).</summary>
		SettlingMode Mode { get; }
		
		/// <summary>Sets whether or not to use RMS or average.</summary>
        SettlingAlgorithm Algorithm { get; set; }

        /// <summary>Gets the delay time interface.</summary>
        IDoubleSetting DelayTime { get; }
        
		/// <summary>Gets the delay cycles interface.</summary>
		IDoubleSetting DelayCycles { get; }
		
		/// <summary>Gets the settling time interface.</summary>
		IDoubleSetting SettlingTime { get; }
		
		/// <summary>Gets the settling cycles interface.</summary>
		IDoubleSetting SettlingCycles { get; }
		
		/// <summary>Gets the tolerance interface.</summary>
		IDoubleSetting Tolerance { get; }
		
		/// <summary>Gets the averaging time interface.</summary>
		IDoubleSetting AveragingTime { get; }		
    }
}
