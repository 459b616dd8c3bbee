/*
 * Wraps a DalleVex.API digital error rate generator for COM clients, forwarding its on state,
 * waveform choice, levels and per-channel enables to the underlying object. A waveform can be
 * chosen by name from WaveformNames or loaded from a file. Channel enables are addressed either by
 * an OutputChannelIndex value, cast by number, or by a plain integer.
 */
using DalleVex.API;
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)] // Lets methods called be viewable in COM object's property and method list
    public sealed class DigitalErrorRateGenerator
    {
        internal IDigitalErrorRateGenerator Instance { get; private set; }
        internal DigitalErrorRateGenerator(IDigitalErrorRateGenerator instance) { Instance = instance; }
        /// <summary>
        /// Type has no setter here, so COM clients can read the generator type but not change it.
        /// </summary>
        public DigitalErrorGeneratorType Type { get { return (DigitalErrorGeneratorType)Instance.Type; } }
        public bool On { get { return Instance.On; } set { Instance.On = value; } }
        public WaveformFileSettings WaveformFileSettings { get { return new WaveformFileSettings(Instance.WaveformFileSettings); } }
        public void LoadWaveformFile(string fileName) { Instance.LoadWaveformFile(fileName); }
        public void LoadWaveformFile(string fileName, bool replaceIfExists) { Instance.LoadWaveformFile(fileName, replaceIfExists); }
        public GeneratorLevels Levels { get { return new GeneratorLevels(Instance.Levels); } }
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) { Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled); }
        /// <summary>
        /// The int overload passes the channel number on unchanged, without going through
        /// OutputChannelIndex.
        /// </summary>
        public void SetChannelEnabled(int ch, bool enabled) { Instance.SetChannelEnabled(ch, enabled); }
        public bool GetChannelEnabled(OutputChannelIndex ch) { return Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch); }
        public bool GetChannelEnabled(int ch) { return Instance.GetChannelEnabled(ch); }
        public string Waveform { get { return Instance.Waveform; } set { Instance.Waveform = value; } }
        public string[] WaveformNames { get { return Instance.WaveformNames; } }
    }
}
