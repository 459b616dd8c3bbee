using DalleVex.API;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class WindowsAudioFormat
    {
        internal readonly IWindowsAudioFormat Instance;

        internal WindowsAudioFormat(IWindowsAudioFormat instance)
        {
            this.Instance = instance;
        }

        public int SampleRate
        {
            get
            {
                return this.Instance.SampleRate;
            }
        }
        public int NumberOfChannels
        {
            get
            {
                return this.Instance.NumberOfChannels;
            }
        }
        public int BitDepth
        {
            get
            {
                return this.Instance.BitDepth;
            }
        }
        public int WordWidth
        {
            get
            {
                return this.Instance.WordWidth;
            }
        }
    }
}
