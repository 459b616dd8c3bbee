using DalleVex.API;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class WaveformGenerator
    {
        internal readonly IWaveformGenerator Instance;

        internal WaveformGenerator(IWaveformGenerator instance)
        {
            this.Instance = instance;
        }

        public string Waveform
        {
            get
            {
                return this.Instance.Waveform;
            }
            set
            {
                this.Instance.Waveform = value;
            }
        }

        public string[] WaveformNames
        {
            get
            {
                return this.Instance.WaveformNames;
            }
        }
    }
}
