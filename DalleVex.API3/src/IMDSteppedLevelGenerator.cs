using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// IMD generator.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class IMDSteppedLevelGenerator
    {
        /// <summary>
        /// This is the underlying stepped-level generator that every member forwards to. It is not
        /// checked for null.
        /// </summary>
        internal IIMDSteppedLevelGenerator Instance { get; }
        /// <summary>
        /// The constructor is internal, so instances come only from other objects in this API.
        /// </summary>
        internal IMDSteppedLevelGenerator(IIMDSteppedLevelGenerator instance) { Instance = instance; }

        /// <summary>
        /// Gets the lower generator frequency setting.
        /// </summary>
        public DoubleSetting Frequency1
        {
            get { return new DoubleSetting(Instance.Frequency1); }
        }
        
        /// <summary>
        /// Gets the higher generator frequency setting.
        /// </summary>
        public DoubleSetting Frequency2
        {
            get { return new DoubleSetting(Instance.Frequency2); }
        }
        
        /// <summary>
        /// Gets or sets the SMPTE/DIN amplitude ratio.
        /// </summary>
        public API.SmpteGeneratorLevelRatio SmpteAmplitudeRatio
        {
            get { return Instance.SmpteAmplitudeRatio; }
            set { Instance.SmpteAmplitudeRatio = value; }
        }
        
        /// <summary>
        /// Gets or sets the ratio of low to high frequency tone amplitudes for MOD and DFD types.
        /// </summary>
        public API.ModGeneratorLevelRatio ModAmplitudeRatio
        {
            get { return Instance.ModAmplitudeRatio; }
            set { Instance.ModAmplitudeRatio = value; }
        }
        
        /// <summary>
        /// Gets the amplitude starting point.
        /// </summary>
        public DoubleSetting AmplitudeStart
        {
            // A new DoubleSetting wrapper is built on every read. The start and stop settings are
            // separate underlying objects.
            get { return new DoubleSetting(Instance.AmplitudeStart); }
        }
        
        /// <summary>
        /// Gets the amplitude stopping point.
        /// </summary>
        public DoubleSetting AmplitudeStop
        {
            get { return new DoubleSetting(Instance.AmplitudeStop); }
        }
        
        /// <summary>
        /// Gets the sweep parameters.
        /// </summary>
        public SweepParameters SweepParameters
        {
            // A new SweepParameters wrapper is built on every read.
            get { return new SweepParameters(Instance.SweepParameters); }
        }
        
        /// <summary>
        /// Gets or sets whether to split the high and low frequency tones into separate outputs if available.
        /// </summary>
        public bool Split
        {
            get { return Instance.Split; }
            set { Instance.Split = value; }
        }

        /// <summary>
        /// Enables or disables the specified generator channel.
        /// </summary>
        /// <param name="ch">Generator channel index.</param>
        /// <param name="enabled">True to enable, false to disable.</param>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            // The enum overload and the int overload forward to the same underlying method. No
            // index check is done here.
            Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
        }
        
        /// <summary>
        /// Enables or disables the specified generator channel.
        /// </summary>
        /// <param name="ch">Generator channel index.</param>
        /// <param name="enabled">True to enable, false to disable.</param>
        public void SetChannelEnabled(int ch, bool enabled)
        {
            // The int index is not range-checked in this wrapper.
            Instance.SetChannelEnabled(ch, enabled);
        }
        
        /// <summary>
        /// Gets generator channel enabled.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <returns>True if channel output is enabled.</returns>
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
        }
        
        /// <summary>
        /// Gets generator channel enabled.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <returns>True if channel output is enabled.</returns>
        public bool GetChannelEnabled(int ch)
        {
            return Instance.GetChannelEnabled(ch);
        }
    }
}
