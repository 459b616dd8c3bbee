using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>Represents a Generator for Crosstalk One Channel Driven Measurement</summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class CrosstalkOneChannelDrivenGenerator
    {
        /// <summary>
        /// The wrapped generator API object. Frequency, Levels and WaveformFileSettings build a new
        /// wrapper on each read, while the scalar properties read and write straight through to it.
        /// </summary>
        internal DalleVex.API.ICrosstalkOneChannelDrivenGenerator Instance { get; private set; }
        /// <summary>
        /// Internal so generators are only reached through a measurement's Generator property. The
        /// instance is stored without a null check.
        /// </summary>
        internal CrosstalkOneChannelDrivenGenerator(DalleVex.API.ICrosstalkOneChannelDrivenGenerator instance) { this.Instance = instance; }
        
        /// <summary>Gets the type of this generator</summary>
        /// <returns>An instance of type GeneratorType</returns>
        public GeneratorType Type { get { return (GeneratorType)this.Instance.Type; } }
        
        /// <summary>Gets the Frequency</summary>
        /// <value>An instance of type DoubleSetting</value>
        public DoubleSetting Frequency { get { return new DoubleSetting(Instance.Frequency); } }
        /// <summary>Gets or sets whether the generator is on or off</summary>
        /// <returns>bool</returns>
        public bool On { get { return this.Instance.On; } set { this.Instance.On = value; } }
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
        /// <summary>Gets the current waveform file settings</summary>
        /// <value>An instance of type WaveformFileSettings</value>
        public WaveformFileSettings WaveformFileSettings { get { return new WaveformFileSettings(this.Instance.WaveformFileSettings); } }
        
        /// <summary>Loads the waveform from a file</summary>
        /// <param name="fileName">The name of the file to load</param>
        public void LoadWaveformFile(string fileName) { this.Instance.LoadWaveformFile(fileName); }
        /// <summary>Loads the waveform from a file</summary>
        /// <param name="fileName">The name of the file to load</param>
        /// <param name="replaceIfExists">Replace an existing waveform if it exists; if false and waveform exists throws an exception</param>
        public void LoadWaveformFile(string fileName, bool replaceIfExists) { this.Instance.LoadWaveformFile(fileName, replaceIfExists); }
        /// <summary>Gets or sets the active waveform</summary>
        /// <returns>DATA</returns>
        public string Waveform { get { return this.Instance.Waveform; } set { this.Instance.Waveform = value; } }
        /// <summary>Gets the array of waveform names in this generator</summary>
        /// <returns>DATA</returns>
        public string[] WaveformNames { get { return this.Instance.WaveformNames; } }
        
    }
}
