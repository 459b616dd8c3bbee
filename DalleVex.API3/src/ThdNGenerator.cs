/*
 * Exposes a ThdN generator to COM clients by forwarding every property and method to the
 * API.IThdNGenerator held in Instance. Enum values cross between this namespace's enums and the
 * DalleVex.API ones as plain casts by numeric value. Object-valued members such as Frequency,
 * Levels and WaveformFileSettings come back as freshly constructed wrappers around the inner
 * object's members. Only code inside the assembly can construct it, as ThdNMeasurement.Generator
 * does.
 */
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class ThdNGenerator
    {
        /// <summary>
        /// Inner generator that every member delegates to; set once by the constructor and never
        /// replaced.
        /// </summary>
        internal API.IThdNGenerator Instance { get; }

        /// <summary>
        /// No null check is made, so a null instance only shows up later as a
        /// NullReferenceException on the first member used.
        /// </summary>
        internal ThdNGenerator(API.IThdNGenerator instance)
        {
            Instance = instance;
        }

        //ISplitSineWithArbGenerator,ISineGenerator,IGenerator
        public SplitSineWithFileGeneratorType Type { get { return (SplitSineWithFileGeneratorType)Instance.Type; } }
        /// <summary>
        /// Each read builds a new DoubleSetting, so two reads give two different wrapper objects
        /// and must not be compared by reference.
        /// </summary>
        public DoubleSetting Frequency { get { return new DoubleSetting(Instance.Frequency); } }
        public bool On { get { return Instance.On; } set { Instance.On = value; } }
        /// <summary>
        /// Both directions cast by numeric value; C# does not check the value, so one with no named
        /// member passes through unchanged.
        /// </summary>
        public AnalogSineGeneratorMode AnalogSineMode { get { return (AnalogSineGeneratorMode)Instance.AnalogSineMode; } set { Instance.AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; } }
        public bool PrecisionTune { get { return Instance.PrecisionTune; } set { Instance.PrecisionTune = value; } }
        public GeneratorLevels Levels { get { return new GeneratorLevels(Instance.Levels); } }
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) { Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled); }
        /// <summary>
        /// The integer index goes to the inner generator as is, with no range check in this
        /// wrapper.
        /// </summary>
        public void SetChannelEnabled(int ch, bool enabled) { Instance.SetChannelEnabled(ch, enabled); }
        public bool GetChannelEnabled(OutputChannelIndex ch) { return Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch); }
        public bool GetChannelEnabled(int ch) { return Instance.GetChannelEnabled(ch); }

        //IArbitraryGenerator
        public WaveformFileSettings WaveformFileSettings { get { return new WaveformFileSettings(Instance.WaveformFileSettings); } }
        public void LoadWaveformFile(string fileName) { Instance.LoadWaveformFile(fileName); }
        public void LoadWaveformFile(string fileName, bool replaceIfExists) { Instance.LoadWaveformFile(fileName, replaceIfExists); }

        //IWaveformGenerator
        public string Waveform { get { return Instance.Waveform; } set { Instance.Waveform = value; } }
        public string[] WaveformNames { get { return Instance.WaveformNames; } }

        //ISplitSineGenerator
        public SineDualGenerator SineDual { get { return new SineDualGenerator(Instance.SineDual); } }
        public SineVarPhaseGenerator SineVarPhase { get { return new SineVarPhaseGenerator(Instance.SineVarPhase); } }
    }
}
