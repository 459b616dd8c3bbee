/*
 * Wraps an IMetadataRecorderGenerator for COM clients, exposing the generator type, its frequency
 * and level settings, the analog sine mode, precision tuning, per-channel enables and the waveform
 * choice. Nested settings (Frequency, Levels, WaveformFileSettings) come back as new wrapper
 * objects on every read. These properties have no setters, so changes to those settings go through
 * the returned wrappers. Enum values are cast by number to and from their DalleVex.API
 * counterparts, so each pair must keep matching values.
 */
using System;
using DalleVex.API;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class MetadataRecorderGenerator
    {
        internal IMetadataRecorderGenerator Instance { get; }
        internal MetadataRecorderGenerator(IMetadataRecorderGenerator instance)
        {
            Instance = instance;
        }
        
        public GeneratorType Type
        {
            get
            {
                return (GeneratorType)Instance.Type;
            }
        }
        public DoubleSetting Frequency
        {
            get
            {
                return new DoubleSetting(Instance.Frequency);
            }
        }
        public AnalogSineGeneratorMode AnalogSineMode
        {
            get
            {
                return (AnalogSineGeneratorMode)Instance.AnalogSineMode;
            }
            set
            {
                Instance.AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value;
            }
        }
        public bool PrecisionTune
        {
            get
            {
                return Instance.PrecisionTune;
            }
            set
            {
                Instance.PrecisionTune = value;
            }
        }
        public GeneratorLevels Levels
        {
            get
            {
                return new GeneratorLevels(Instance.Levels);
            }
        }

        /// <summary>
        /// A channel can be addressed by OutputChannelIndex, cast by number to the API enum, or by
        /// a raw int passed through as is; GetChannelEnabled below offers the same two forms.
        /// </summary>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
        }
        public void SetChannelEnabled(int ch, bool enabled)
        {
            Instance.SetChannelEnabled(ch, enabled);
        }

        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
        }
        public bool GetChannelEnabled(int ch)
        {
            return Instance.GetChannelEnabled(ch);
        }

        public WaveformFileSettings WaveformFileSettings
        {
            get
            {
                return new WaveformFileSettings(Instance.WaveformFileSettings);
            }
        }
        /// <summary>
        /// The one-argument overload leaves the replace behavior to the wrapped generator; the
        /// two-argument form passes replaceIfExists explicitly.
        /// </summary>
        public void LoadWaveformFile(string fileName)
        {
            Instance.LoadWaveformFile(fileName);
        }
        public void LoadWaveformFile(string fileName, bool replaceIfExists)
        {
            Instance.LoadWaveformFile(fileName, replaceIfExists);
        }
        /// <summary>
        /// The waveform is selected by its string name; the getter and setter both forward
        /// directly, with no check here against WaveformNames.
        /// </summary>
        public string Waveform
        {
            get
            {
                return Instance.Waveform;
            }
            set
            {
                Instance.Waveform = value;
            }
        }
        public string[] WaveformNames
        {
            get
            {
                return Instance.WaveformNames;
            }
        }
    }
}
