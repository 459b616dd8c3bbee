/*
 * Wraps the generator of a dynamic range measurement for COM clients, forwarding each member to
 * the API.IDynamicRangeGenerator in Instance. Numeric settings, levels, waveform settings and
 * nested generators are returned as new wrapper objects on every read. Channel and mode enums are
 * cast by value to their DalleVex.API counterparts.
 */
namespace DalleVex.API3
{
    using API = DalleVex.API;

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DynamicRangeGenerator
    {
        /// <summary>
        /// Internal and unchecked: a null instance fails only on first use.
        /// </summary>
        internal DynamicRangeGenerator(API.IDynamicRangeGenerator instance)
        {
            this.Instance = instance;
        }

        internal API.IDynamicRangeGenerator Instance { get; private set; }

        public DoubleSetting LevelRatio { get { return new DoubleSetting(this.Instance.LevelRatio); } }
        /// <summary>
        /// Read-only here, so the generator type cannot be changed through this wrapper.
        /// </summary>
        public SplitSineWithFileGeneratorType Type { get { return (SplitSineWithFileGeneratorType)this.Instance.Type; } }
        public DoubleSetting Frequency { get { return new DoubleSetting(this.Instance.Frequency); } }
        /// <summary>
        /// Cast by number in both directions, so the two AnalogSineGeneratorMode enums must keep
        /// matching values.
        /// </summary>
        public AnalogSineGeneratorMode AnalogSineMode { get { return (AnalogSineGeneratorMode)this.Instance.AnalogSineMode; } set { this.Instance.AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; } }
        public bool PrecisionTune { get { return this.Instance.PrecisionTune; } set { this.Instance.PrecisionTune = value; } }
        public GeneratorLevels Levels { get { return new GeneratorLevels(this.Instance.Levels); } }
        /// <summary>
        /// The enum overload casts the channel to DalleVex.API.OutputChannelIndex, while the int
        /// overload below passes the raw number through. Both end at the inner object.
        /// </summary>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) { this.Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled); }
        public void SetChannelEnabled(int ch, bool enabled) { this.Instance.SetChannelEnabled(ch, enabled); }
        public bool GetChannelEnabled(OutputChannelIndex ch) { return this.Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch); }
        public bool GetChannelEnabled(int ch) { return this.Instance.GetChannelEnabled(ch); }
        public WaveformFileSettings WaveformFileSettings { get { return new WaveformFileSettings(this.Instance.WaveformFileSettings); } }
        /// <summary>
        /// Calls the inner one-argument overload, so what happens when the file is already loaded
        /// is left to the inner object.
        /// </summary>
        public void LoadWaveformFile(string fileName) { this.Instance.LoadWaveformFile(fileName); }
        public void LoadWaveformFile(string fileName, bool replaceIfExists) { this.Instance.LoadWaveformFile(fileName, replaceIfExists); }
        /// <summary>
        /// The waveform is chosen by name string, read and written straight through.
        /// </summary>
        public string Waveform { get { return this.Instance.Waveform; } set { this.Instance.Waveform = value; } }
        public string[] WaveformNames { get { return this.Instance.WaveformNames; } }
        public SineDualGenerator SineDual { get { return new SineDualGenerator(this.Instance.SineDual); } }
        public SineVarPhaseGenerator SineVarPhase { get { return new SineVarPhaseGenerator(this.Instance.SineVarPhase); } }
    }
}
