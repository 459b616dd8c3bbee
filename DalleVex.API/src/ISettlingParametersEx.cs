using DalleVex.API.Attributes;

namespace DalleVex.API
{
	/// <summary>
	/// An interface which represents the settling parameters for one of multiple
	/// meter types in a settling measurement.
	/// </summary>
    public interface ISettlingParametersEx
    {
        /// <summary>Gets the type of meter.</summary>
        SettlingMeterType MeterType { get; }

        /// <summary>Sets whether or not to use RMS or average.</summary>
        SettlingAlgorithmEx Algorithm { get; set; }

		/// <summary>Sets settling time from manual mode in seconds.</summary>
        double SettlingTime { get; set; }

		/// <summary>Sets the settling time from manual mode in cycles.</summary>
        double SettlingCycles { get; set; }

		/// <summary>Sets the delay time from manual mode in seconds.</summary>
        double DelayTime { get; set; }

		/// <summary>Sets the delay time from manual mode in cycles.</summary>
        double DelayCycles { get; set; }

		/// <summary>Sets the tolerance from a manual mode.</summary>
        double Tolerance { get; set; }

		/// <summary>Sets the minimum value from a manual mode.</summary>
        double Floor { get; set; }

		/// <summary>Gets or Sets the floor unit to use.</summary>
		string FloorUnit { get; set; }

		/// <summary>Gets the floor unit choices.</summary>
		string[] FloorUnits { get; }

		/// <summary>Sets or Gets the number of points to be read.</summary>
        int Points { get; set; }
    }
}
