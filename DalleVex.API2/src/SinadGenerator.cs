namespace DalleVex.API
{
    using System;
    using System.CodeDom.Compiler;
    
    // Generated code. Do not modify.
    /// <summary>SINAD generator</summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SinadGenerator
    {
    
        internal readonly ISinadGenerator Instance;
    
        internal SinadGenerator(ISinadGenerator instance)
        {
            this.Instance = instance;
        }

        /// <summary>Type of generator used for SINAD measurement</summary>
        public SinadGeneratorType GeneratorType
        {
            get
            {
                return this.Instance.GeneratorType;
            }
        }
    
        /// <summary>Sine output mode</summary>
        public AnalogSineGeneratorMode AnalogSineMode
        {
            get
            {
                return this.Instance.AnalogSineMode;
            }
            set
            {
                this.Instance.AnalogSineMode = value;
            }
        }
    
        /// <summary>If true, hardware specific frequency constraints are used to improve measurement accuracy.</summary>
        public bool PrecisionTune
        {
            get
            {
                return this.Instance.PrecisionTune;
            }
            set
            {
                this.Instance.PrecisionTune = value;
            }
        }
    
        /// <value>Generator on (true) or off state (false)</value>
        public bool On
        {
            get
            {
                return this.Instance.On;
            }
            set
            {
                this.Instance.On = value;
            }
        }
        
    
    	/// <value>Waveform file settings</value>
    	public WaveformFileSettings WaveformFileSettings
    	{
            get
            {
                return new WaveformFileSettings(((IArbitraryGenerator)(this.Instance)).WaveformFileSettings);
            }
        }
    
        /// <summary>Loads a waveform file</summary>
        public void LoadWaveformFile(string fileName)
        {
            ((IArbitraryGenerator)(this.Instance)).LoadWaveformFile(fileName);
        }

        /// <summary>Loads a waveform file</summary>
        public void LoadWaveformFile(string fileName, bool replaceIfExists)
        {
            ((IArbitraryGenerator)(this.Instance)).LoadWaveformFile(fileName, replaceIfExists);
        }
    	/// <value><see cref="GeneratorLevels">Generator levels</see></value>
        public GeneratorLevels Levels
        {
            get
            {
                return new GeneratorLevels(((IGenerator)(this.Instance)).Levels);
            }
        }
        
        /// <value>Enables or disables the generator's output on the indicated channel</value>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            ((IGenerator)(this.Instance)).SetChannelEnabled(ch, enabled);
        }
        
        /// <value>Enables or disables the generator's output on the indicated channel</value>
        public void SetChannelEnabled(int ch, bool enabled)
        {
            ((IGenerator)(this.Instance)).SetChannelEnabled(ch, enabled);
        }
        
        /// <value>Gets the generator's on or off state on the indicated channel</value>
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return ((IGenerator)(this.Instance)).GetChannelEnabled(ch);
        }
        
        /// <value>Gets the generator's on or off state on the indicated channel</value>
        public bool GetChannelEnabled(int ch)
        {
            return ((IGenerator)(this.Instance)).GetChannelEnabled(ch);
        }
        
        /// <value>Selected waveform</value>
        public string Waveform
        {
            get
            {
                return ((IWaveformGenerator)(this.Instance)).Waveform;
            }
            set
            {
                ((IWaveformGenerator)(this.Instance)).Waveform = value;
            }
        }
        
        /// <value>Collection of available waveform names</value>
        public string[] WaveformNames
        {
            get
            {
                return ((IWaveformGenerator)(this.Instance)).WaveformNames;
            }
        }
    }
}
