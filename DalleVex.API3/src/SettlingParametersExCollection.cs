using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Holds the settings used by the FenmeVio settling meter for frequency and hydra sweeps
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class SettlingParametersExCollection
    {
        /// <summary>
        /// The wrapped collection for a single input, with one channel collection per meter type.
        /// </summary>
        internal DalleVex.API.ISettlingParametersExCollection Instance { get; }

		internal SettlingParametersExCollection(DalleVex.API.ISettlingParametersExCollection instance) { Instance = instance; }

        /// <summary>
        /// Gets the input selection.
        /// </summary>
        /// <returns>input selection</returns>
        public TelviRixInputSelection Input
        { get { return (TelviRixInputSelection)Instance.Input; } }

        /// <summary>
        /// Gets or sets the settling meter enabled/disabled state.
        /// </summary>
        /// <returns>enabled state</returns>
        public bool Enabled
        {
            get { return Instance.Enabled; }
            set { Instance.Enabled = value; }
        }

        /// <summary>
        /// Gets or sets whether track first is enabled for this settling meter type.
        /// </summary>
        public bool TrackFirst
        {
            get
            {
                return Instance.TrackFirst;
            }
            set
            {
                Instance.TrackFirst = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that specifies how many seconds a step is permitted to run before a TimeOutException is thrown. 
        /// Zero and negative values cause the step to be allowed to run forever until it completes. The default value is 60 seconds.
        /// </summary>
        public double ReadingTimeout
        {
            get
            {
                return Instance.ReadingTimeout;
            }
            set
            {
                // The value goes to the backend unchecked, so zero or negative values reach it as
                // given.
                Instance.ReadingTimeout = value;
            }
        }

        /// <summary>
        /// Gets the settling parameters ex channel collection for this input based on the index.
        /// </summary>
        /// <param name="index">zero-based integer</param>
        /// <returns>channel collection</returns>
        public SettlingParametersExChannelCollection this[int index]
            { get { return new SettlingParametersExChannelCollection(Instance[index]); } }

        /// <summary>
        /// Gets the settling parameters ex channel collection for this input based on the meter type.
        /// </summary>
        /// <param name="index">meter type</param>
        /// <returns>channel collection</returns>
        public SettlingParametersExChannelCollection this[SettlingMeterType index]
        { get { return new SettlingParametersExChannelCollection(Instance[(DalleVex.API.SettlingMeterType)index]); } }

        /// <summary>
        /// Gets the count of items contained in the collection.
        /// </summary>
        public int Count
        { get { return Instance.Count; } }

        /// <summary>
        /// Resets the settings to their factory default values.
        /// </summary>
        public void ResetToDefaults()
        {
            // The reset is forwarded once for the whole collection.
            Instance.ResetToDefaults();
        }
	}
}
