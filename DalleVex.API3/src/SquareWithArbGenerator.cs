namespace DalleVex.API3
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///A Square Wave generator with an Arbitrary Waveform generator.
    ///</summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SquareWithArbGenerator
    {

        /// <summary>
        /// The wrapped COM object; members cast it to several generator interfaces.
        /// </summary>
        internal DalleVex.API.ISquareWithArbGenerator Instance { get; }
        internal SquareWithArbGenerator(DalleVex.API.ISquareWithArbGenerator instance)
        {
            // Stored once; no null check.
            this.Instance = instance;
        }
        
        /// <summary>
        ///Specifies whether the generator is a square generator with either an arbitrary 
        ///waveform, DSD stream or digital pattern.
        ///</summary>
        public SquarewaveGeneratorType Type
        {
            get
            {
                // Read-only.
                return (SquarewaveGeneratorType)this.Instance.Type;
            }
        }
        
        /// <summary>
        ///Frequency of the sine tone. 
        ///</summary>
        /// <returns>Returns an object of type DoubleSetting.</returns>
        public DoubleSetting Frequency
        {
            get
            {
                // Cast to ISineGenerator even though this is a square generator; the cast throws
                // if the object lacks that interface.
                return new DoubleSetting(((DalleVex.API.ISineGenerator)this.Instance).Frequency);
            }
        }
        
        /// <summary>
        ///A setting to turn the generator on or off. 
        ///</summary>
        public bool On
        {
            get
            {
                // Passed straight through.
                return ((DalleVex.API.ISineGenerator)this.Instance).On;
            }
            set
            {
                ((DalleVex.API.ISineGenerator)this.Instance).On = value;
            }
        }
        
        /// <summary>
        ///Specifies either the rms level or the relative level, peak level or level in dBFS 
        ///of the generator. 
        ///</summary>
        public AnalogSineGeneratorMode AnalogSineMode
        {
            get
            {
                // Passed through.
                return (AnalogSineGeneratorMode)((DalleVex.API.ISineGenerator)this.Instance).AnalogSineMode;
            }
            set
            {
                ((DalleVex.API.ISineGenerator)this.Instance).AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value;
            }
        }
        
        /// <summary>
        ///Specify whether to enable or disable the precision tune feature. 
        ///</summary>
        public bool PrecisionTune
        {
            get
            {
                // Passed through.
                return ((DalleVex.API.ISineGenerator)this.Instance).PrecisionTune;
            }
            set
            {
                ((DalleVex.API.ISineGenerator)this.Instance).PrecisionTune = value;
            }
        }
        
        /// <summary>
        ///Specifies the levels of all channels of the generator. 
        ///</summary>
        /// <returns>Returns an object of type GeneratorLevels.</returns>
        public GeneratorLevels Levels
        {
            get
            {
                // A new wrapper is made on each read.
                return new GeneratorLevels(((DalleVex.API.IGenerator)this.Instance).Levels);
            }
        }
        
        /// <summary>
        ///Enables or disables one or more specified output channels on the generator. 
        ///</summary>
        /// <param name="ch">
        ///Specifies the output channel to enable or disable. Possible values are: (1,6) 
        ///[Analog] and (inc) (7,8) [Digital]. 
        ///</param>
        /// <param name="enabled">
        ///True for enabled, False for disabled. 
        ///</param>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            ((DalleVex.API.IGenerator)this.Instance).SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
        }
        
        /// <summary>
        ///Enables or disables one or more specified output channels on the generator. 
        ///</summary>
        /// <param name="ch">
        ///Specifies the output channel to enable or disable. Possible values are: (1,6) 
        ///[Analog] and (inc) (7,8) [Digital]. 
        ///</param>
        /// <param name="enabled">
        ///True for enabled, False for disabled. 
        ///</param>
        public void SetChannelEnabled(int ch, bool enabled)
        {
            ((DalleVex.API.IGenerator)this.Instance).SetChannelEnabled(ch, enabled);
        }
        
        /// <summary>
        ///Specify which output channels to be enabled or disabled on the generator.
        ///</summary>
        /// <param name="ch">
        ///Specifies the output channel to enable or disable. Possible values are: (1,6) 
        ///[Analog] and (inc) (7,8) [Digital]. 
        ///</param>
        /// <returns>
        ///</returns>
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            // No range check on the channel.
            return ((DalleVex.API.IGenerator)this.Instance).GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
        }
        
        /// <summary>
        ///Specify which output channels to be enabled or disabled on the generator.
        ///</summary>
        /// <param name="ch">
        ///Specifies the output channel to enable or disable. Possible values are: (1,6) 
        ///[Analog] and (inc) (7,8) [Digital]. 
        ///</param>
        /// <returns>
        ///</returns>
        public bool GetChannelEnabled(int ch)
        {
            // An int channel is passed through unchecked.
            return ((DalleVex.API.IGenerator)this.Instance).GetChannelEnabled(ch);
        }
        
        /// <summary>
        ///Object containing all the settings of a waveform file. 
        ///</summary>
        /// <returns>Returns an object of type WaveformFileSettings.</returns>
        public WaveformFileSettings WaveformFileSettings
        {
            get
            {
                // A new wrapper is made on each read.
                return new WaveformFileSettings(((DalleVex.API.IArbitraryGenerator)this.Instance).WaveformFileSettings);
            }
        }
        
        /// <summary>
        ///Loads the specified waveform file into the Digital AUX Generator. 
        ///</summary>
        /// <param name="fileName">
        ///. 
        ///</param>
        public void LoadWaveformFile(string fileName)
        {
            ((DalleVex.API.IArbitraryGenerator)this.Instance).LoadWaveformFile(fileName);
        }
        
        /// <summary>
        ///Specifies whether to add file of the same name to list of available waveforms. 
        ///Default is True. 
        ///</summary>
        /// <param name="fileName">
        ///. 
        ///</param>
        /// <param name="replaceIfExists">
        ///. 
        ///</param>
        public void LoadWaveformFile(string fileName, bool replaceIfExists)
        {
            ((DalleVex.API.IArbitraryGenerator)this.Instance).LoadWaveformFile(fileName, replaceIfExists);
        }
        
        /// <summary>
        ///Specifies the waveform of the generator. 
        ///</summary>
        public string Waveform
        {
            get
            {
                // The setter does not check the value against WaveformNames.
                return ((DalleVex.API.IWaveformGenerator)this.Instance).Waveform;
            }
            set
            {
                ((DalleVex.API.IWaveformGenerator)this.Instance).Waveform = value;
            }
        }
        
        /// <summary>
        /// The names that Waveform may take.
        /// </summary>
        public string[] WaveformNames
        {
            get
            {
                return ((DalleVex.API.IWaveformGenerator)this.Instance).WaveformNames;
            }
        }

        /// <summary>
        ///Specifies the sine test tone generation parameters for signal with two sine test 
        ///tones combined by summation.
        ///</summary>
        /// <returns>Returns an object of type SineDualGenerator.</returns>
        public SineDualGenerator SineDual
        {
            get
            {
                // Cast to ISplitSineGenerator; throws InvalidCastException if the object lacks it.
                return new SineDualGenerator(((DalleVex.API.ISplitSineGenerator)this.Instance).SineDual);
            }
        }
        
        /// <summary>
        ///Specifies the sine test tone generation parameters for sine 
        ///sweep test tones with a varying phase shift between an analog and a digital test 
        ///tone.
        ///</summary>
        /// <returns>Returns an object of type SineVarPhaseGenerator.</returns>
        public SineVarPhaseGenerator SineVarPhase
        {
            get
            {
                // Same cast as SineDual.
                return new SineVarPhaseGenerator(((DalleVex.API.ISplitSineGenerator)this.Instance).SineVarPhase);
            }
        }
    }
}
