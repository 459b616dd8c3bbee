using DalleVex.API;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class WaveformFileSettings
    {
        internal readonly IWaveformFileSettings Instance;

        internal WaveformFileSettings(IWaveformFileSettings instance)
        {
            this.Instance = instance;
        }

        public bool IsEncoded
        {
            get
            {
                return this.Instance.IsEncoded;
            }
        }

        public string FileName
        {
            get
            {
                return this.Instance.FileName;
            }
        }

        public string Description
        {
            get
            {
                return this.Instance.Description;
            }
        }

        public bool HasTooManySamples
        {
            get
            {
                return this.Instance.HasTooManySamples;
            }
        }
        public bool BitExactDigitalOutput
        {
            get
            {
                return this.Instance.BitExactDigitalOutput;
            }
            set
            {
                this.Instance.BitExactDigitalOutput = value;
            }
        }
        public int StartOffsetInSamples
        {
            get
            {
                return this.Instance.StartOffsetInSamples;
            }
            set
            {
                this.Instance.StartOffsetInSamples = value;
            }
        }
        public double StartOffsetInSeconds
        {
            get
            {
                return this.Instance.StartOffsetInSeconds;
            }
            set
            {
                this.Instance.StartOffsetInSeconds = value;
            }
        }
        public DalleVex.API.DtsTransmitRate DtsTransmitRate
        {
            get
            {
                return this.Instance.DtsTransmitRate;
            }
            set
            {
                this.Instance.DtsTransmitRate = value;
            }
        }
        public DalleVex.API.DtsXPackMode DtsXTransmitMode
        {
            get
            {
                return this.Instance.DtsXTransmitMode;
            }
            set
            {
                this.Instance.DtsXTransmitMode = value;
            }
        }
        public int DurationInSamples
        {
            get
            {
                return this.Instance.DurationInSamples;
            }
        }
        public double DurationInSeconds
        {
            get
            {
                return this.Instance.DurationInSeconds;
            }
        }
        public bool ShowDurationInSeconds
        {
            get
            {
                return this.Instance.ShowDurationInSeconds;
            }
            set
            {
                this.Instance.ShowDurationInSeconds = value;
            }
        }
        public DalleVex.API.WaveMultiChannelAssignment GetMultiWaveChannelAssignment(OutputChannelIndex ch)
        {
            return this.Instance.GetMultiWaveChannelAssignment(ch);
        }
        public void SetMultiWaveChannelAssignment(OutputChannelIndex ch, DalleVex.API.WaveMultiChannelAssignment assignment)
        {
            this.Instance.SetMultiWaveChannelAssignment(ch, assignment);
        }
        public void ResetChannelAssignments(WaveformChannelAssignments setting)
        {
            this.Instance.ResetChannelAssignments(setting);
        }
    }
}
