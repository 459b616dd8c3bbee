/*
 * Wraps an ISampleRateGenerator from DalleVex.API for COM clients and passes each property read,
 * write and method call straight through to that inner object. Enum values cross between the
 * DalleVex.API3 and DalleVex.API enum types by numeric cast. Nested settings (Frequency, Levels,
 * WaveformFileSettings) come back as newly built wrappers around the inner object's members. The
 * wrapper keeps no state beyond the inner reference, so all generator state lives in the wrapped
 * object.
 */
using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SampleRateGenerator
    {
        /// <summary>
        /// Set once by the constructor and never checked; if it is null, the first member used
        /// throws NullReferenceException.
        /// </summary>
        internal ISampleRateGenerator Instance { get; }

        internal SampleRateGenerator(ISampleRateGenerator instance)
        {
            this.Instance = instance;
        }

        public GeneratorType Type
        {
            // The cast maps by underlying number, not by name, so a value keeps its meaning only
            // if both GeneratorType enums give it the same number.
            get { return (GeneratorType)Instance.Type; }
        }

        public DoubleSetting Frequency
        {
            // Each read builds a new DoubleSetting, so two reads return distinct wrapper objects
            // over the same inner setting.
            get { return new DoubleSetting(Instance.Frequency); }
        }

        public bool On
        {
            get { return Instance.On; }
            set { Instance.On = value; }
        }

        public AnalogSineGeneratorMode AnalogSineMode
        {
            get { return (AnalogSineGeneratorMode)Instance.AnalogSineMode; }
            set { Instance.AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; }
        }

        public bool PrecisionTune
        {
            get { return Instance.PrecisionTune; }
            set { Instance.PrecisionTune = value; }
        }

        public GeneratorLevels Levels
        {
            get { return new GeneratorLevels(Instance.Levels); }
        }

        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
        }

        /// <summary>
        /// The int overload forwards the raw channel index with no range check here; any validation
        /// is left to the inner object.
        /// </summary>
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
            get { return new WaveformFileSettings(Instance.WaveformFileSettings); }
        }

        public void LoadWaveformFile(string fileName)
        {
            Instance.LoadWaveformFile(fileName);
        }

        public void LoadWaveformFile(string fileName, bool replaceIfExists)
        {
            Instance.LoadWaveformFile(fileName, replaceIfExists);
        }

        public string Waveform
        {
            get { return Instance.Waveform; }
            set { Instance.Waveform = value; }
        }

        public string[] WaveformNames
        {
            get { return Instance.WaveformNames; }
        }
    }
}
