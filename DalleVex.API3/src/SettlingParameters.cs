using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Holds the settings used by the FenmeVio settling meter for frequency and hydra sweeps
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class SettlingParameters
    {
        /// <summary>
        /// The wrapped backend settings; every getter and setter here reads or writes it directly,
        /// with no caching.
        /// </summary>
        internal DalleVex.API.ISettlingParameters Instance { get; }

        internal SettlingParameters(DalleVex.API.ISettlingParameters instance) { Instance = instance; }

        /// <summary>
        /// Gets the settling parameter name.
        /// </summary>
        /// <returns>Settling parameter name</returns>        
        public string Name
        { get { return Instance.Name; } }

        /// <summary>
        /// Gets/sets whether settling is enabled for the specified type.
        /// </summary>
        public bool Enabled
        {
            get { return Instance.Enabled; }
            set { Instance.Enabled = value; }
        }

        /// <summary>
        /// Gets the settling mode.
        /// </summary>
        public SettlingMode Mode
        {
            // Mode has no setter here, so COM callers can read it but cannot change it through
            // this class.
            get { return (SettlingMode)Instance.Mode; }
        }

        /// <summary>
        /// Gets/sets the settling algorithm.
        /// </summary>
        public SettlingAlgorithm Algorithm
        {
            get { return (SettlingAlgorithm)Instance.Algorithm; }
            set { Instance.Algorithm = (DalleVex.API.SettlingAlgorithm)value; }
        }

        /// <summary>
        /// Gets the settling delay in time.
        /// </summary>
        public DoubleSetting DelayTime
        {
            get
            {
                // Each read returns a new DoubleSetting wrapper around the backend setting, so
                // changes made through it reach the backend and no copy is kept.
                return new DoubleSetting(Instance.DelayTime);
            }
        }

        /// <summary>
        /// Gets the settling delay in cycles.
        /// </summary>
        public DoubleSetting DelayCycles
        {
            get
            {
                return new DoubleSetting(Instance.DelayCycles);
            }
        }

        /// <summary>
        /// Gets the settling time.
        /// </summary>
        public DoubleSetting SettlingTime
        {
            get
            {
                return new DoubleSetting(Instance.SettlingTime);
            }
        }

        /// <summary>
        /// Gets the settling time in cycles.
        /// </summary>
        public DoubleSetting SettlingCycles
        {
            get
            {
                return new DoubleSetting(Instance.SettlingCycles);
            }
        }

        /// <summary>Gets the tolerance.</summary>
        public DoubleSetting Tolerance
        {
            get
            {
                return new DoubleSetting(Instance.Tolerance);
            }
        }

        /// <summary>
        /// Gets the averaging time. Only applies in Real-Time Averaging mode
        /// </summary>
        public DoubleSetting AveragingTime
        {
            get
            {
                // Returned whatever the mode is; the wrapper itself does not check the Real-Time
                // Averaging mode.
                return new DoubleSetting(Instance.AveragingTime);
            }
        }

        /// <summary>
        /// Resets the settings to their default values.
        /// </summary>
        public void Reset()
        {
            // Every setting is reset in the backend, so DoubleSetting wrappers taken earlier see
            // the reset values.
            Instance.Reset();
        }
    }
}
