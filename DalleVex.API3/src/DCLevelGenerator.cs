using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents the DC Level Generator settings
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class DCLevelGenerator
    {
        /// <summary>
        /// The wrapped generator interface; all reads and writes go through it live.
        /// </summary>
        internal IDCLevelGenerator Instance { get; }

        internal DCLevelGenerator(IDCLevelGenerator instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Gets the generator type
        /// </summary>
        public GeneratorType Type
        {
            get { return (GeneratorType)Instance.Type; }
        }

        /// <summary>
        /// Gets the frequency setting
        /// </summary>
        public DoubleSetting Frequency
        {
            // A new DoubleSetting wrapper is created on each read.
            get { return new DoubleSetting(Instance.Frequency); }
        }

        /// <summary>
        /// Gets or sets whether the generator is on
        /// </summary>
        public bool On
        {
            get { return Instance.On; }
            set { Instance.On = value; }
        }

        /// <summary>
        /// Gets or sets the analog sine generator mode
        /// </summary>
        public AnalogSineGeneratorMode AnalogSineMode
        {
            get { return (AnalogSineGeneratorMode)Instance.AnalogSineMode; }
            set { Instance.AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; }
        }

        /// <summary>
        /// Gets or sets whether precision tune is enabled
        /// </summary>
        public bool PrecisionTune
        {
            get { return Instance.PrecisionTune; }
            set { Instance.PrecisionTune = value; }
        }

        /// <summary>
        /// Gets the generator level settings
        /// </summary>
        public GeneratorLevels Levels
        {
            get { return new GeneratorLevels(Instance.Levels); }
        }

        /// <summary>
        /// Sets whether the specified output channel is enabled.
        /// </summary>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            // Two overloads exist so COM scripts can pass either the enum or a plain integer
            // channel number; both forward unchanged.
            Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
        }

        /// <summary>
        /// Sets whether the specified output channel is enabled.
        /// </summary>
        public void SetChannelEnabled(int ch, bool enabled)
        {
            Instance.SetChannelEnabled(ch, enabled);
        }

        /// <summary>
        /// Gets whether the specified output channel is enabled.
        /// </summary>
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
        }

        /// <summary>
        /// Gets whether the specified output channel is enabled.
        /// </summary>
        public bool GetChannelEnabled(int ch)
        {
            return Instance.GetChannelEnabled(ch);
        }

        /// <summary>
        /// Gets the waveform file settings for arbitrary generator
        /// </summary>
        public WaveformFileSettings WaveformFileSettings
        {
            get { return new WaveformFileSettings(Instance.WaveformFileSettings); }
        }

        /// <summary>
        /// Loads a waveform file
        /// </summary>
        public void LoadWaveformFile(string fileName)
        {
            // The overload without replaceIfExists leaves the existing-name behaviour to the
            // wrapped object.
            Instance.LoadWaveformFile(fileName);
        }

        /// <summary>
        /// Loads a waveform file with optional replace
        /// </summary>
        public void LoadWaveformFile(string fileName, bool replaceIfExists)
        {
            Instance.LoadWaveformFile(fileName, replaceIfExists);
        }

        /// <summary>
        /// Gets or sets the selected waveform
        /// </summary>
        public string Waveform
        {
            get { return Instance.Waveform; }
            set { Instance.Waveform = value; }
        }

        /// <summary>
        /// Gets the list of available waveforms
        /// </summary>
        public string[] WaveformNames
        {
            // The array is returned as the wrapped object gives it; this wrapper makes no copy.
            get { return Instance.WaveformNames; }
        }
    }
}
