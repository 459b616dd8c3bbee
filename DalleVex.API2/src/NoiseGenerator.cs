using System.Drawing.Imaging;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class NoiseGenerator
    {
        internal readonly INoiseGenerator Instance;
        internal NoiseGenerator(INoiseGenerator instance)
        {
            this.Instance = instance;
        }
        #region INoiseGenerator Interface
        public NoiseShape NoiseShape
        {
            get
            {
                return Instance.NoiseShape;
            }
            set
            {
                Instance.NoiseShape = value;
            }
        }

        public bool On
        {
            get
            {
                return Instance.On;
            }
            set
            {
                Instance.On = value;
            }
        }
        #endregion // INoiseGenerator Interface


        #region IArbitraryGenerator Interface
        public WaveformFileSettings WaveformFileSettings
        {
            get
            {
                return new WaveformFileSettings(Instance.WaveformFileSettings);
            }
        }

        public void LoadWaveformFile(string fileName)
        {
            Instance.LoadWaveformFile(fileName);
        }

        public void LoadWaveformFile(string fileName, bool replaceIfExists)
        {
            Instance.LoadWaveformFile(fileName, replaceIfExists);
        }
        #endregion // IArbitraryGenerator Interface

        #region IGenerator Interface
        public GeneratorLevels Levels
        {
            get
            {
                return new GeneratorLevels(Instance.Levels);
            }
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
        #endregion // IGenerator Interface


        #region IWaveformGenerator Interface
        public string Waveform
        {
            get
            {
                return Instance.Waveform;
            }
            set
            {
                Instance.Waveform = value;
            }
        }

        public string[] WaveformNames
        {
            get
            {
                return Instance.WaveformNames;
            }
        }
        #endregion // IWaveformGenerator Interface

    }
}
