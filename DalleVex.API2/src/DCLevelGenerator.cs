using System;

namespace DalleVex.API
{
 	/// <summary>
 	/// Signal generator used in some DCLevel measurements.
 	/// </summary>
 	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
 	public sealed class DCLevelGenerator
 	{
  		internal readonly IDCLevelGenerator Instance;
  		internal DCLevelGenerator( IDCLevelGenerator instance ) 
  		{
   			Instance = instance;
  		}
  
  		/// <summary>
		/// Returns the current generator type.
  		/// </summary>
  		public GeneratorType Type 
  		{
    			get { return ((ISineWithArbGenerator)Instance).Type; }
  		}
  		/// <summary>
  		/// The frequency of the Sine or ArbitraryWaveform generators, in Hz.
  		/// </summary>
  		public DoubleSetting Frequency
  		{
    			get { return new DoubleSetting(((ISineGenerator)Instance).Frequency); }
  		}
  		/// <summary>
  		/// Returns or sets a value indicating whether the generator is on (true) or off (false). Generator properties may not be changeable while the generator is on.
  		/// </summary>
  		public Boolean On 
  		{
    			get { return ((ISineGenerator)Instance).On; }
    			set { ((ISineGenerator)Instance).On = value; }
  		}
  		/// <summary>
  		/// This property is only available for Sine generators on analog generator hardware.  Returns or sets whether the generator is in analog or digital mode.  Analog mode has lower distortion, but digital mode is required for precision tuning and some output ports.
  		/// </summary>
  		public AnalogSineGeneratorMode AnalogSineMode 
  		{
    			get { return ((ISineGenerator)Instance).AnalogSineMode; }
    			set { ((ISineGenerator)Instance).AnalogSineMode = value; }
  		}
  		/// <summary>
  		/// This property applies only to Sine generators. Returns or sets whether the generator tunes its frequency to fall within the analyzer's bin width.
  		/// </summary>
  		public Boolean PrecisionTune 
  		{
    			get { return ((ISineGenerator)Instance).PrecisionTune; }
    			set { ((ISineGenerator)Instance).PrecisionTune = value; }
  		}
		/// <summary>
		/// Returns the generator's signal level settings.
		/// </summary>
		public GeneratorLevels Levels
		{
			get
			{
				return new GeneratorLevels(((IGenerator)Instance).Levels);
			}
		}

  		/// <summary>
  		/// Turns a specific generator output channel on or off, if allowed by the generator type. Not all generator types support this method.
  		/// </summary>
  		public void SetChannelEnabled(OutputChannelIndex ch, Boolean enabled) 
  		{
    			((IGenerator)Instance).SetChannelEnabled(ch, enabled);
  		}
  		/// <summary>
  		/// Turns a specific generator output channel on or off, if allowed by the generator type. Not all generator types support this method.
  		/// </summary>
  		public void SetChannelEnabled(Int32 ch, Boolean enabled) 
  		{
    			((IGenerator)Instance).SetChannelEnabled(ch, enabled);
  		}
  		/// <summary>
  		/// Returns whether a specific generator output channel is enabled, if the generator type supports this. Not all generator types support this method.
  		/// </summary>
  		public Boolean GetChannelEnabled(OutputChannelIndex ch) 
  		{
    			return ((IGenerator)Instance).GetChannelEnabled(ch);
  		}
  		/// <summary>
  		/// Returns whether a specific generator output channel is enabled, if the generator type supports this. Not all generator types support this method.
  		/// </summary>
  		public Boolean GetChannelEnabled(Int32 ch) 
  		{
    			return ((IGenerator)Instance).GetChannelEnabled(ch);
  		}
		/// <summary>
		/// Returns a 'live' interface for configuring how a waveform is read from its file.
 		/// </summary>
		public WaveformFileSettings WaveformFileSettings
		{
			get
			{
				return new WaveformFileSettings(((IArbitraryGenerator)Instance).WaveformFileSettings);
			}
		}
  		public void LoadWaveformFile(String fileName) 
  		{
    			((IArbitraryGenerator)Instance).LoadWaveformFile(fileName);
  		}
  		public void LoadWaveformFile(String fileName, Boolean replaceIfExists) 
  		{
    			((IArbitraryGenerator)Instance).LoadWaveformFile(fileName, replaceIfExists);
  		}
  		/// <summary>
  		/// Returns or sets the waveform to be output by the ArbitraryWaveform generator type.
  		/// </summary>
  		public String Waveform 
  		{
    			get { return ((IWaveformGenerator)Instance).Waveform; }
    			set { ((IWaveformGenerator)Instance).Waveform = value; }
  		}
  		/// <summary>
  		/// Returns the names of built-in and loaded waveforms.
  		/// </summary>
  		public String[] WaveformNames 
  		{
    			get { return ((IWaveformGenerator)Instance).WaveformNames; }
  		}
 	}
}
