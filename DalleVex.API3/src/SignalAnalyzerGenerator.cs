/*
 * Exposes a signal-analyzer generator to COM by forwarding to the DalleVex.API object held in
 * Instance. Members in each commented section cast Instance to the named interface, so a generator
 * lacking one of them fails with InvalidCastException only when such a member is used. Enums
 * convert by numeric cast, and object-valued properties return a new wrapper per read.
 */
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SignalAnalyzerGenerator
    {
        /// <summary>
        /// The wrapped generator, set only by the internal constructor.
        /// </summary>
        internal DalleVex.API.ISignalAnalyzerGenerator Instance { get; private set; }

        internal SignalAnalyzerGenerator(DalleVex.API.ISignalAnalyzerGenerator instance)
        {
            this.Instance = instance;
        }

        // ISignalAnalyzerGenerator:

        public bool On { get { return Instance.On; } set { Instance.On = value; } }
        /// <summary>
        /// LoopWaveform and RepeatWaveformCount are forwarded separately, with no range check on
        /// the count and no rule here for how they combine.
        /// </summary>
        public bool LoopWaveform { get { return Instance.LoopWaveform; } set { Instance.LoopWaveform = value; } }
        public int RepeatWaveformCount { get { return Instance.RepeatWaveformCount; } set { Instance.RepeatWaveformCount = value; } }
        public DalleVex.API3.NoiseShape NoiseShape { get { return (DalleVex.API3.NoiseShape)Instance.NoiseShape; } set { Instance.NoiseShape = (DalleVex.API.NoiseShape)value; } }

        // IBatchSquareWithArbGenerator:

        public DalleVex.API3.SquarewaveGeneratorType Type { get { return (DalleVex.API3.SquarewaveGeneratorType)((DalleVex.API.IBatchSquareWithArbGenerator)Instance).Type; } }

        // IBatchSineGenerator:
        public DalleVex.API3.DoubleSetting Frequency { get { return new DalleVex.API3.DoubleSetting(((DalleVex.API.IBatchSineGenerator)Instance).Frequency); } }
        /// <summary>
        /// The mode value is cast numerically in both directions, so the two
        /// AnalogSineGeneratorMode enums must agree value for value.
        /// </summary>
        public DalleVex.API3.AnalogSineGeneratorMode AnalogSineMode { get { return (DalleVex.API3.AnalogSineGeneratorMode)((DalleVex.API.IBatchSineGenerator)Instance).AnalogSineMode; } set { ((DalleVex.API.IBatchSineGenerator)Instance).AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; } }
        public bool PrecisionTune { get { return ((DalleVex.API.IBatchSineGenerator)Instance).PrecisionTune; } set { ((DalleVex.API.IBatchSineGenerator)Instance).PrecisionTune = value; } }

        // IGenerator:
        public DalleVex.API3.GeneratorLevels Levels { get { return new DalleVex.API3.GeneratorLevels(((DalleVex.API.IGenerator)Instance).Levels); } }
        /// <summary>
        /// The enum overload casts the channel to the API OutputChannelIndex. The int overload
        /// below passes the raw number to the underlying int overload, so no enum mapping applies
        /// there.
        /// </summary>
        public void SetChannelEnabled(DalleVex.API3.OutputChannelIndex ch, bool enabled)
        {
            ((DalleVex.API.IGenerator)Instance).SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
        }
        public void SetChannelEnabled(int ch, bool enabled)
        {
            ((DalleVex.API.IGenerator)Instance).SetChannelEnabled(ch, enabled);
        }
        /// <summary>
        /// The enum overload and the int overload follow the same pattern as SetChannelEnabled,
        /// with the same numeric cast for the enum form.
        /// </summary>
        public bool GetChannelEnabled(DalleVex.API3.OutputChannelIndex ch)
        {
            return ((DalleVex.API.IGenerator)Instance).GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
        }
        public bool GetChannelEnabled(int ch)
        {
            return ((DalleVex.API.IGenerator)Instance).GetChannelEnabled(ch);
        }

        // IArbitraryGenerator:

        public DalleVex.API3.WaveformFileSettings WaveformFileSettings { get { return new DalleVex.API3.WaveformFileSettings(((DalleVex.API.IArbitraryGenerator)Instance).WaveformFileSettings); } }
        /// <summary>
        /// The one-argument overload calls the underlying one-argument LoadWaveformFile, so the
        /// existing-entry behavior is decided there. The overload below passes replaceIfExists
        /// through explicitly.
        /// </summary>
        public void LoadWaveformFile(string fileName)
        {
            ((DalleVex.API.IArbitraryGenerator)Instance).LoadWaveformFile(fileName);
        }
        public void LoadWaveformFile(string fileName, bool replaceIfExists)
        {
            ((DalleVex.API.IArbitraryGenerator)Instance).LoadWaveformFile(fileName, replaceIfExists);
        }

        // IWaveformGenerator:

        public string Waveform { get { return ((DalleVex.API.IWaveformGenerator)Instance).Waveform; } set { ((DalleVex.API.IWaveformGenerator)Instance).Waveform = value; } }
        public string[] WaveformNames { get { return ((DalleVex.API.IWaveformGenerator)Instance).WaveformNames; } }

        // ISplitSineGenerator:

        public DalleVex.API3.SineDualGenerator SineDual { get { return new DalleVex.API3.SineDualGenerator(((DalleVex.API.ISplitSineGenerator)Instance).SineDual); } }
        /// <summary>
        /// SineDual and SineVarPhase both come from the ISplitSineGenerator cast, each as a new
        /// wrapper per read.
        /// </summary>
        public DalleVex.API3.SineVarPhaseGenerator SineVarPhase { get { return new DalleVex.API3.SineVarPhaseGenerator(((DalleVex.API.ISplitSineGenerator)Instance).SineVarPhase); } }

        // ISineBurstGenerator:

        public DalleVex.API3.SineBurstGeneratorSettings SineBurst { get { return new DalleVex.API3.SineBurstGeneratorSettings(((DalleVex.API.ISineBurstGenerator)Instance).SineBurst); } }
    }
}
