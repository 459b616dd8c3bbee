using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Holds the input channel dependent settings used by the FenmeVio settling meter for frequency and hydra sweeps for a specific meter type
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class SettlingParametersExChannelCollection
    {
		/// <summary>
		/// The wrapped per-channel collection for a single input and meter type.
		/// </summary>
		internal DalleVex.API.ISettlingParametersExChannelCollection Instance { get; }

        internal SettlingParametersExChannelCollection(DalleVex.API.ISettlingParametersExChannelCollection instance) { Instance = instance; }

        /// <summary>
        /// Gets the input selection.
        /// </summary>
        /// <returns>input selection</returns>
        public TelviRixInputSelection Input
        { get { return (TelviRixInputSelection)Instance.Input; } }

        /// <summary>
        /// Gets the meter type.
        /// </summary>
        /// <returns>meter type</returns>
        public SettlingMeterType MeterType
        { get { return (SettlingMeterType)Instance.MeterType; } }

        /// <summary>
        /// Gets the count of items contained in the collection.
        /// </summary>
        public int Count
        { get { return Instance.Count; } }

        /// <summary>
        /// Gets the settling parameters ex for a channel index.
        /// </summary>
        /// <param name="index">zero-based integer</param>
        /// <returns>parameters</returns>
        public SettlingParametersEx this[int index]
        { get { return new SettlingParametersEx(Instance[index]); } }

        /// <summary>
        /// Gets the settling parameters ex for a channel index.
        /// </summary>
        /// <param name="index">channel index</param>
        /// <returns>parameters</returns>
        public SettlingParametersEx this[InputChannelIndex index]
        { get { return new SettlingParametersEx(Instance[(DalleVex.API.InputChannelIndex)index]); } }

        /// <summary>
        /// Resets the settings to factory defaults.
        /// </summary>
        public void ResetToDefaults()
        {
            // The reset covers every channel in this collection, not a single channel.
            Instance.ResetToDefaults();
        }

    }
}
