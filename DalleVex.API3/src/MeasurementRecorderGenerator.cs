/*
 * Exposes a measurement recorder's generator to COM clients by forwarding to a wrapped
 * IMeasurementRecorderGenerator. On, looping and repeat count are called directly. Square-wave
 * type, sine settings, levels, channel enabling, arbitrary waveform loading, waveform selection
 * and split-sine sub-generators each go through a cast to the interface that declares them. Object
 * results are rewrapped on every read, and enums cross by numeric cast.
 */
using System;
using System.Runtime.InteropServices;

using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class MeasurementRecorderGenerator 
    {
        /// <summary>
        /// The only state, fixed at construction and shared by every member.
        /// </summary>
        internal IMeasurementRecorderGenerator Instance { get; }
        internal MeasurementRecorderGenerator(IMeasurementRecorderGenerator instance)
        {
            Instance = instance;
        }

        public bool On { get => Instance.On; set => Instance.On = value; }
        public bool LoopWaveform { get => Instance.LoopWaveform; set => Instance.LoopWaveform = value; }
        public int RepeatWaveformCount { get => Instance.RepeatWaveformCount; set => Instance.RepeatWaveformCount = value; }

        /// <summary>
        /// Read-only. It is taken from IBatchSquareWithArbGenerator, and an InvalidCastException is
        /// thrown here if the wrapped object does not implement it.
        /// </summary>
        public SquarewaveGeneratorType Type { get => (SquarewaveGeneratorType)((IBatchSquareWithArbGenerator)Instance).Type; }
        
        public DoubleSetting Frequency { get => new DoubleSetting(((IBatchSineGenerator)Instance).Frequency); }
        public AnalogSineGeneratorMode AnalogSineMode { get => (AnalogSineGeneratorMode)((IBatchSineGenerator)Instance).AnalogSineMode; set => ((IBatchSineGenerator)Instance).AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; }
        public bool PrecisionTune { get => ((IBatchSineGenerator)Instance).PrecisionTune; set => ((IBatchSineGenerator)Instance).PrecisionTune = value; }
        public GeneratorLevels Levels { get => new GeneratorLevels(((IGenerator)Instance).Levels); }
        /// <summary>
        /// The channel enum is cast by number, so this overload and the int overload below reach
        /// the same wrapped method.
        /// </summary>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) { ((IGenerator)Instance).SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled); }
        public void SetChannelEnabled(int ch, bool enabled) { ((IGenerator)Instance).SetChannelEnabled(ch, enabled); }
        public bool GetChannelEnabled(OutputChannelIndex ch) { return ((IGenerator)Instance).GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch); }
        public bool GetChannelEnabled(int ch) { return ((IGenerator)Instance).GetChannelEnabled(ch); }
        /// <summary>
        /// A new WaveformFileSettings wrapper is built on each read, over the object the wrapped
        /// generator returns at that moment.
        /// </summary>
        public WaveformFileSettings WaveformFileSettings { get => new WaveformFileSettings(((IArbitraryGenerator)Instance).WaveformFileSettings); }
        public void LoadWaveformFile(string fileName) { ((IArbitraryGenerator)Instance).LoadWaveformFile(fileName); }
        /// <summary>
        /// replaceIfExists is forwarded unchanged. The one-argument overload above leaves its
        /// handling to the wrapped implementation.
        /// </summary>
        public void LoadWaveformFile(string fileName, bool replaceIfExists) { ((IArbitraryGenerator)Instance).LoadWaveformFile(fileName, replaceIfExists); }
        public string Waveform { get => ((IWaveformGenerator)Instance).Waveform; set => ((IWaveformGenerator)Instance).Waveform = value; }
        public string[] WaveformNames { get => ((IWaveformGenerator)Instance).WaveformNames; }
        /// <summary>
        /// Each read returns a new SineDualGenerator over the wrapped generator's current
        /// split-sine member.
        /// </summary>
        public SineDualGenerator SineDual { get => new SineDualGenerator(((ISplitSineGenerator)Instance).SineDual); }
        public SineVarPhaseGenerator SineVarPhase { get => new SineVarPhaseGenerator(((ISplitSineGenerator)Instance).SineVarPhase); }
    }
}
