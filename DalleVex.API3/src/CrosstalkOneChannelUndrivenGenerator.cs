using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>Represents a Generator for Crosstalk One Channel Undriven Measurement</summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class CrosstalkOneChannelUndrivenGenerator
    {
        /// <summary>
        /// The wrapped undriven generator. Compared with the driven generator it exposes no On,
        /// Type or waveform members, only frequency, sine mode, tuning, levels and per-channel
        /// enable.
        /// </summary>
        internal DalleVex.API.ICrosstalkOneChannelUndrivenGenerator Instance { get; private set; }
        /// <summary>
        /// Internal constructor that stores the instance as given, without a null check.
        /// </summary>
        internal CrosstalkOneChannelUndrivenGenerator(DalleVex.API.ICrosstalkOneChannelUndrivenGenerator instance) { this.Instance = instance; }
        
        /// <summary>Gets the Frequency</summary>
        /// <value>An instance of type DoubleSetting</value>
        public DoubleSetting Frequency { get { return new DoubleSetting(Instance.Frequency); } }
        /// <summary>Gets or sets the AnalogSineMode</summary>
        /// <value>An instance of type AnalogSineGeneratorMode</value>
        public AnalogSineGeneratorMode AnalogSineMode { get { return (AnalogSineGeneratorMode)this.Instance.AnalogSineMode; } set { this.Instance.AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; } }
        /// <summary>Gets or sets the PrecisionTune</summary>
        /// <value>bool</value>
        public bool PrecisionTune { get { return this.Instance.PrecisionTune; } set { this.Instance.PrecisionTune = value; } }
        /// <summary>Gets the Levels</summary>
        /// <value>An instance of type GeneratorLevels</value>
        public GeneratorLevels Levels { get { return new GeneratorLevels(Instance.Levels); } }
        
        /// <summary>Enables or disables the generator on a specified output channel</summary>
        /// <param name="ch">The channel to set enable state on</param>
        /// <param name="enabled">True to enable, false to disable</param>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) { this.Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled); }
        /// <summary>Enables or disables the generator on a specified output channel</summary>
        /// <param name="ch">The channel to set enable state on</param>
        /// <param name="enabled">True to enable, false to disable</param>
        public void SetChannelEnabled(int ch, bool enabled) { this.Instance.SetChannelEnabled(ch, enabled); }
        /// <summary>Returns whether the generator is enabled on a given output channel</summary>
        /// <param name="ch">The channel to query</param>
        /// <returns>bool</returns>
        public bool GetChannelEnabled(OutputChannelIndex ch) { return this.Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch); }
        /// <summary>Returns whether the generator is enabled on a given output channel</summary>
        /// <param name="ch">The channel to query</param>
        /// <returns>bool</returns>
        public bool GetChannelEnabled(int ch) { return this.Instance.GetChannelEnabled(ch); }
    }
}
