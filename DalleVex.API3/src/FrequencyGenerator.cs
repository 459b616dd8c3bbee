/*
 * Wraps a generator for COM clients, forwarding the on/off state, frequency, mode, precision
 * tuning, levels, per-channel enabling and waveform selection and loading to an inner DalleVex.API
 * generator. Sub-objects such as the frequency, levels, waveform-file settings and the two sine
 * generators are wrapped anew on each read. Channel enabling accepts either an output-channel
 * enum, cast by number, or a raw int index.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class FrequencyGenerator
    {
        internal DalleVex.API.IFrequencyGenerator Instance { get; }

        internal FrequencyGenerator(DalleVex.API.IFrequencyGenerator instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Read-only. The generator type comes from the inner instance and is cast by number to the
        /// wrapper enum.
        /// </summary>
        public SquarewaveGeneratorType Type => (SquarewaveGeneratorType)Instance.Type;

        public DoubleSetting Frequency => new DoubleSetting(Instance.Frequency);

        public bool On
        {
            get => Instance.On;
            set => Instance.On = value;
        }

        public AnalogSineGeneratorMode AnalogSineMode
        {
            get => (AnalogSineGeneratorMode)Instance.AnalogSineMode;
            set => Instance.AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value;
        }

        public bool PrecisionTune
        {
            get => Instance.PrecisionTune;
            set => Instance.PrecisionTune = value;
        }

        public GeneratorLevels Levels => new GeneratorLevels(Instance.Levels);

        /// <summary>
        /// The enum overload casts the channel to the inner enum by its numeric value, so it
        /// reaches the same inner channel as the int overload called with that number.
        /// </summary>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
        }

        /// <summary>
        /// The int is passed straight through without a range check in this wrapper. Out-of-range
        /// handling is left to the inner instance.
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

        public WaveformFileSettings WaveformFileSettings => new WaveformFileSettings(Instance.WaveformFileSettings);

        public void LoadWaveformFile(string fileName)
        {
            Instance.LoadWaveformFile(fileName);
        }

        /// <summary>
        /// The two-argument overload forwards replaceIfExists, while the one-argument overload
        /// leaves that choice to the inner default.
        /// </summary>
        public void LoadWaveformFile(string fileName, bool replaceIfExists)
        {
            Instance.LoadWaveformFile(fileName, replaceIfExists);
        }

        public string Waveform
        {
            get => Instance.Waveform;
            set => Instance.Waveform = value;
        }

        /// <summary>
        /// The inner array is returned as is, and this wrapper makes no copy.
        /// </summary>
        public string[] WaveformNames => Instance.WaveformNames;

        public SineDualGenerator SineDual => new SineDualGenerator(Instance.SineDual);

        public SineVarPhaseGenerator SineVarPhase => new SineVarPhaseGenerator(Instance.SineVarPhase);
    }
}
