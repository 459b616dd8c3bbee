using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// IMD generator.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class ImdMeasurementGenerator
    {
        /// <summary>
        /// This is the underlying generator that every member forwards to. It is not checked for
        /// null.
        /// </summary>
        internal IImdMeasurementGenerator Instance { get; }
        /// <summary>
        /// Instances are created only from within this API. The constructor is internal.
        /// </summary>
        internal ImdMeasurementGenerator(IImdMeasurementGenerator instance) { Instance = instance; }

        /// <summary>
        /// Gets the lower generator frequency setting.
        /// </summary>
        public DoubleSetting Frequency1
        {
            // A new DoubleSetting wrapper is built on every read, over the same underlying
            // frequency setting.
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
        /// Gets or sets whether the generator is on.
        /// </summary>
        public bool On
        {
            get { return Instance.On; }
            set { Instance.On = value; }
        }
        
        /// <summary>
        /// Gets the IMD generator type.
        /// </summary>
        public API.ImdGeneratorType Type
        {
            // The type is read-only here, so it is set elsewhere, not through this wrapper.
            get { return Instance.Type; }
        }
        
        /// <summary>
        /// Gets or sets the SMPTE/DIN amplitude ratio.
        /// </summary>
        public SmpteGeneratorLevelRatio SmpteAmplitudeRatio
        {
            get { return (SmpteGeneratorLevelRatio)Instance.SmpteAmplitudeRatio; }
            set { Instance.SmpteAmplitudeRatio = (DalleVex.API.SmpteGeneratorLevelRatio)value; }
        }
        
        /// <summary>
        /// Gets or sets the ratio of low to high frequency tone amplitudes for MOD and DFD types.
        /// </summary>
        public ModGeneratorLevelRatio ModAmplitudeRatio
        {
            get { return (ModGeneratorLevelRatio)Instance.ModAmplitudeRatio; }
            set { Instance.ModAmplitudeRatio = (DalleVex.API.ModGeneratorLevelRatio)value; }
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
        /// Gets the waveform load settings.
        /// </summary>
        public WaveformFileSettings WaveformFileSettings
        {
            get { return new WaveformFileSettings(Instance.WaveformFileSettings); }
        }
        
        /// <summary>
        /// Loads a WAV or TXT waveform file from disk.
        /// </summary>
        /// <param name="fileName">The filename to load from disk.</param>
        public void LoadWaveformFile(string fileName)
        {
            // This overload passes only the file name. Duplicate-entry handling is whatever the
            // underlying default is.
            Instance.LoadWaveformFile(fileName);
        }
        
        /// <summary>
        /// Loads a WAV or TXT waveform file from disk.
        /// </summary>
        /// <param name="fileName">The filename to load from disk.</param>
        /// <param name="replaceIfExists">A value that indicates whether to overwrite the list entry if it already exists.</param>
        public void LoadWaveformFile(string fileName, bool replaceIfExists)
        {
            // replaceIfExists decides what happens when the list already holds an entry for this
            // waveform.
            Instance.LoadWaveformFile(fileName, replaceIfExists);
        }
        
        /// <summary>
        /// Gets the level settings.
        /// </summary>
        public GeneratorLevels Levels
        {
            // A new GeneratorLevels wrapper is built on every read.
            get { return new GeneratorLevels(Instance.Levels); }
        }
        
        /// <summary>
        /// Enables or disables the specified generator channel.
        /// </summary>
        /// <param name="ch">Generator channel index.</param>
        /// <param name="enabled">True to enable, false to disable.</param>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            // There are two overloads, one with the enum and one with an int. Both forward to the
            // same underlying method, and neither checks the index here.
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
        
        /// <summary>
        /// Gets or sets the current waveform name.
        /// </summary>
        /// <exception cref="HardwareException">If the waveform doesn't exist or is empty.</exception>
        public string Waveform
        {
            get { return Instance.Waveform; }
            // The name is passed unchanged. Per the documented contract, an unknown or empty name
            // raises HardwareException from the underlying generator.
            set { Instance.Waveform = value; }
        }
        
        /// <summary>
        /// Gets an array containing all waveform names.
        /// </summary>
        public string[] WaveformNames
        {
            // This returns the array from the underlying generator without copying it in this
            // wrapper.
            get { return Instance.WaveformNames; }
        }
    }
}
