namespace DalleVex.API
{
    using System.CodeDom.Compiler;
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class PesqGenerator
    {
        internal readonly IPesqGenerator Instance;
        internal PesqGenerator(IPesqGenerator instance)
        {
            this.Instance = instance;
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
        public GeneratorLevels Levels
        {
            get { return new GeneratorLevels(Instance.Levels); }
        }
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            Instance.SetChannelEnabled(ch, enabled);
        }
        public void SetChannelEnabled(int ch, bool enabled)
        {
            Instance.SetChannelEnabled(ch, enabled);
        }
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return Instance.GetChannelEnabled(ch);
        }
        public bool GetChannelEnabled(int ch)
        {
            return Instance.GetChannelEnabled(ch);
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
