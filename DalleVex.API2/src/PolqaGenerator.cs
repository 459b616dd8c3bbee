using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class PolqaGenerator
    {
        internal readonly IPolqaGenerator Instance;
        internal PolqaGenerator(IPolqaGenerator instance)
        {
            Instance = instance;
        }

        public WaveformFileSettings WaveformFileSettings { get { return new WaveformFileSettings(((IArbitraryGenerator)Instance).WaveformFileSettings); } }
        public void LoadWaveformFile(string fileName) { ((IArbitraryGenerator)Instance).LoadWaveformFile(fileName); }
        public void LoadWaveformFile(string fileName, bool replaceIfExists) { ((IArbitraryGenerator)Instance).LoadWaveformFile(fileName, replaceIfExists); }
        public GeneratorLevels Levels { get { return new GeneratorLevels(((IGenerator)Instance).Levels); } }
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) { ((IGenerator)Instance).SetChannelEnabled(ch, enabled); }
        public void SetChannelEnabled(int ch, bool enabled) { ((IGenerator)Instance).SetChannelEnabled(ch, enabled); }
        public bool GetChannelEnabled(OutputChannelIndex ch) { return ((IGenerator)Instance).GetChannelEnabled(ch); }
        public bool GetChannelEnabled(int ch) { return ((IGenerator)Instance).GetChannelEnabled(ch); }
        public string Waveform { get { return ((IWaveformGenerator)Instance).Waveform; } set { ((IWaveformGenerator)Instance).Waveform = value; } }
        public string[] WaveformNames { get { return ((IWaveformGenerator)Instance).WaveformNames; } }
    }
}
