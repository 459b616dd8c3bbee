/*
 * Wraps an IMaxOutputGenerator for COM callers and forwards each member to it, after casting to
 * the interface that declares the member. Sine frequency, mode, precision tuning, per-channel
 * enabling, the split-sine sub-generators and waveform selection are all read or written directly
 * on the wrapped generator, so a change made through any wrapper instance takes effect there at
 * once.
 */
using System;
using System.Runtime.InteropServices;

using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class MaxOutputGenerator
    {
        internal IMaxOutputGenerator Instance { get; }
        internal MaxOutputGenerator(IMaxOutputGenerator instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Read-only here. The numeric enum cast maps the API value to the API3 type without
        /// checking that it is a defined member.
        /// </summary>
        public SplitSineGeneratorType Type { get => (SplitSineGeneratorType)Instance.Type; }

        public DoubleSetting Frequency { get => new DoubleSetting(((IBatchSineGenerator)Instance).Frequency); }
        public AnalogSineGeneratorMode AnalogSineMode { get => (AnalogSineGeneratorMode)((IBatchSineGenerator)Instance).AnalogSineMode; set => ((IBatchSineGenerator)Instance).AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; }
        public bool PrecisionTune { get => ((IBatchSineGenerator)Instance).PrecisionTune; set => ((IBatchSineGenerator)Instance).PrecisionTune = value; }
        public GeneratorLevels Levels { get => new GeneratorLevels(((IGenerator)Instance).Levels); }
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) { ((IGenerator)Instance).SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled); }
        /// <summary>
        /// The int overload passes the raw channel number straight through. The enum overload above
        /// converts by numeric cast first, and both reach the same wrapped method.
        /// </summary>
        public void SetChannelEnabled(int ch, bool enabled) { ((IGenerator)Instance).SetChannelEnabled(ch, enabled); }
        public bool GetChannelEnabled(OutputChannelIndex ch) { return ((IGenerator)Instance).GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch); }
        public bool GetChannelEnabled(int ch) { return ((IGenerator)Instance).GetChannelEnabled(ch); }
        public SineDualGenerator SineDual { get => new SineDualGenerator(((ISplitSineGenerator)Instance).SineDual); }
        public SineVarPhaseGenerator SineVarPhase { get => new SineVarPhaseGenerator(((ISplitSineGenerator)Instance).SineVarPhase); }
        public string Waveform { get => ((IWaveformGenerator)Instance).Waveform; set => ((IWaveformGenerator)Instance).Waveform = value; }
        /// <summary>
        /// The array is returned exactly as the wrapped generator supplies it, with no copy made in
        /// this wrapper.
        /// </summary>
        public string[] WaveformNames { get => ((IWaveformGenerator)Instance).WaveformNames; }
    }
}
