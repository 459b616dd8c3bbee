using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Holds the settings used by the FenmeVio settling meter for frequency and hydra sweeps
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class SettlingParametersEx
    {
        /// <summary>
        /// The wrapped per-channel settings; each property is a plain pass-through with no range
        /// checks at this level.
        /// </summary>
        internal DalleVex.API.ISettlingParametersEx Instance { get; }

        internal SettlingParametersEx(DalleVex.API.ISettlingParametersEx instance) { Instance = instance; }

        /// <summary>
        /// Gets the meter type.
        /// </summary>
        public SettlingMeterType MeterType { get { return (SettlingMeterType)Instance.MeterType; } }

        /// <summary>
        /// Gets or sets the settling algorithm.
        /// </summary>
        /// <returns>updated settling algorithm</returns>
        public SettlingAlgorithmEx Algorithm
        {
            get { return (SettlingAlgorithmEx)Instance.Algorithm; }
            set { Instance.Algorithm = (DalleVex.API.SettlingAlgorithmEx)value; }
        }

        /// <summary>
        /// Gets and sets the settling time.
        /// </summary>
        public double SettlingTime
        {
            get { return Instance.SettlingTime; }
            set { Instance.SettlingTime = value; }
        }

        /// <summary>
        /// Gets and sets the settling time in cycles.
        /// </summary>
        public double SettlingCycles
        {
            get { return Instance.SettlingCycles; }
            set { Instance.SettlingCycles = value; }
        }

        /// <summary>
        /// Gets and sets the delay time.
        /// </summary>
        public double DelayTime
        {
            get { return Instance.DelayTime; }
            set { Instance.DelayTime = value; }
        }

        /// <summary>
        /// Gets and sets the delay time in cycles.
        /// </summary>
        public double DelayCycles
        {
            get { return Instance.DelayCycles; }
            set { Instance.DelayCycles = value; }
        }

        /// <summary>
        /// Gets and sets the tolerance
        /// </summary>
        public double Tolerance
        {
            get { return Instance.Tolerance; }
            set { Instance.Tolerance = value; }
        }

        /// <summary>
        /// Gets and sets the floor value.
        /// </summary>
        /// <returns>updated floor</returns>
        public double Floor
        {
            get { return Instance.Floor; }
            // The wrapper does not check the value against FloorUnit; any check is up to the
            // backend.
            set { Instance.Floor = value; }
        }

        /// <summary>
        /// Gets and sets the floor unit.
        /// </summary>
        /// <returns>updated floor unit</returns>
        public string FloorUnit
        {
            get { return Instance.FloorUnit; }
            // No check here that the value is one of FloorUnits; the backend decides whether to
            // accept it.
            set { Instance.FloorUnit = value; }
        }

        /// <summary>
        /// Gets the available floor units.
        /// </summary>
        /// <returns>list of floor units</returns>
        public string[] FloorUnits
        {
            // The backend's array is returned directly, not a copy made by this wrapper.
            get { return Instance.FloorUnits; }
        }

        /// <summary>
        /// Gets and sets the number of points.
        /// </summary>
        /// <returns>Number of points</returns>
        public int Points
        {
            get { return Instance.Points; }
            // Passed on as is; the wrapper does not check for zero or negative values.
            set { Instance.Points = value; }
        }
    }
}
