namespace DalleVex.API
{
    using System.CodeDom.Compiler;
    
    // Generated code. Do not modify.
    /// <summary>Sine burst generator settings</summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SineBurstGeneratorSettings
    {
    
        internal readonly ISineBurstGeneratorSettings Instance;
    
        internal SineBurstGeneratorSettings(ISineBurstGeneratorSettings instance)
        {
            this.Instance = instance;
        }

        /// <summary>Specifies if the length of burst is specified in seconds or waveform cycles</summary>
        public SineBurstLengthType LengthType
        {
            get
            {
                return this.Instance.LengthType;
            }
            set
            {
                this.Instance.LengthType = value;
            }
        }
    
        /// <summary>Length of burst in cycles</summary>
        public int HighTimeCycles
        {
            get
            {
                return this.Instance.HighTimeCycles;
            }
            set
            {
                this.Instance.HighTimeCycles = value;
            }
        }
    
        /// <summary>Interval between burst in cycles</summary>
        public int IntervalCycles
        {
            get
            {
                return this.Instance.IntervalCycles;
            }
            set
            {
                this.Instance.IntervalCycles = value;
            }
        }
    
        /// <summary>Length of burst in seconds</summary>
        public double HighTimeSeconds
        {
            get
            {
                return this.Instance.HighTimeSeconds;
            }
            set
            {
                this.Instance.HighTimeSeconds = value;
            }
        }
    
        /// <summary>Interval between burst in seconds</summary>
        public double IntervalSeconds
        {
            get
            {
                return this.Instance.IntervalSeconds;
            }
            set
            {
                this.Instance.IntervalSeconds = value;
            }
        }
    
        /// <summary>Relative amplitude between highs and lows in the signal</summary>
        public DoubleSetting LowHighRatio
        {
            get
            {
                return new DoubleSetting(this.Instance.LowHighRatio);
            }
        }
    }
}
