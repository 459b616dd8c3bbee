using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
    //API2_CODE_GENERATED_FILE_MODIFY_XML_AND_SEE_GENERATE_ALL_BATCH; Xml file avaliable from API ref doc: ?section=programmability_enc#Generic/api-ref-doc/api-xml-files.htm
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class DynamicRangeGenerator
    {
        internal readonly IDynamicRangeGenerator Instance;
        internal DynamicRangeGenerator(IDynamicRangeGenerator instance) { Instance = instance; }

        public DoubleSetting LevelRatio { get { return new DoubleSetting(Instance.LevelRatio); } }

        public SplitSineWithFileGeneratorType Type { get { return ((IBatchSplitSineWithArbGenerator)Instance).Type; } }

        public DoubleSetting Frequency { get { return new DoubleSetting(((IBatchSineGenerator)Instance).Frequency); } }

        public AnalogSineGeneratorMode AnalogSineMode
        {
            get { return ((IBatchSineGenerator)Instance).AnalogSineMode; }
            set { ((IBatchSineGenerator)Instance).AnalogSineMode = value; }
        }

        public bool PrecisionTune
        {
            get { return ((IBatchSineGenerator)Instance).PrecisionTune; }
            set { ((IBatchSineGenerator)Instance).PrecisionTune = value; }
        }

        public GeneratorLevels Levels { get { return new GeneratorLevels(((IGenerator)Instance).Levels); } }

        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) { ((IGenerator)Instance).SetChannelEnabled(ch, enabled); }

        public void SetChannelEnabled(int ch, bool enabled) { ((IGenerator)Instance).SetChannelEnabled(ch, enabled); }

        public bool GetChannelEnabled(OutputChannelIndex ch) { return ((IGenerator)Instance).GetChannelEnabled(ch); }

        public bool GetChannelEnabled(int ch) { return ((IGenerator)Instance).GetChannelEnabled(ch); }

        public WaveformFileSettings WaveformFileSettings { get { return new WaveformFileSettings(((IArbitraryGenerator)Instance).WaveformFileSettings); } }

        public void LoadWaveformFile(string fileName) { ((IArbitraryGenerator)Instance).LoadWaveformFile(fileName); }

        /// <summary><para>When false, if a waveform file already exists in the list then it will not be added to the list again.</para></summary>
        public void LoadWaveformFile(string fileName, bool replaceIfExists) { ((IArbitraryGenerator)Instance).LoadWaveformFile(fileName, replaceIfExists); }

        public string Waveform
        {
            get { return ((IWaveformGenerator)Instance).Waveform; }
            set { ((IWaveformGenerator)Instance).Waveform = value; }
        }

        public string[] WaveformNames { get { return ((IWaveformGenerator)Instance).WaveformNames; } }

        public SineDualGenerator SineDual { get { return new SineDualGenerator(((ISplitSineGenerator)Instance).SineDual); } }

        public SineVarPhaseGenerator SineVarPhase { get { return new SineVarPhaseGenerator(((ISplitSineGenerator)Instance).SineVarPhase); } }
    }
}
