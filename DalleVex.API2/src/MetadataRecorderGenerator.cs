using System;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
	///<summary>Generator Control CSV File Recorder class.</summary>
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class MetadataRecorderGenerator
	{
		internal readonly IMetadataRecorderGenerator Instance;

		internal MetadataRecorderGenerator( IMetadataRecorderGenerator instance )
		{
			Instance = instance;
		}

		///<summary>Returns the current generator type setting.</summary>
		public GeneratorType Type
		{
			get { return ((IBatchSineWithArbGenerator)Instance).Type; }
		}

		///<summary>Gets the frequency setting for a Sine generator.</summary>
		public DoubleSetting Frequency
		{
			get { return new DoubleSetting( ((IBatchSineGenerator)Instance).Frequency ); }
		}

		///<summary>Gets or sets the analog sine generator mode.</summary>
		public AnalogSineGeneratorMode AnalogSineMode
		{
			get { return ((IBatchSineGenerator)Instance).AnalogSineMode; }
			set { ((IBatchSineGenerator)Instance).AnalogSineMode = value; }
		}

		///<summary>Gets or sets the optimize tune setting.</summary>
		public bool PrecisionTune
		{
			get { return ((IBatchSineGenerator)Instance).PrecisionTune; }
			set { ((IBatchSineGenerator)Instance).PrecisionTune = value; }
		}

		///<summary>Gets the generator output levels data.</summary>
		public GeneratorLevels Levels
		{
			get { return new GeneratorLevels( ((IGenerator)Instance).Levels ); }
		}

		///<summary>Enables or disables a specific output channel.</summary>
		public void SetChannelEnabled( OutputChannelIndex ch, bool enabled )
		{
			((IGenerator)Instance).SetChannelEnabled( ch, enabled );
		}

		///<summary>Enables or disables a specific output channel.</summary>
		public void SetChannelEnabled( int ch, bool enabled )
		{
			((IGenerator)Instance).SetChannelEnabled( ch, enabled );
		}

		///<summary>Gets the channel enabled setting.</summary>
		public bool GetChannelEnabled( OutputChannelIndex ch )
		{
			return ((IGenerator)Instance).GetChannelEnabled( ch );
		}

		///<summary>Gets the channel enabled setting.</summary>
		public bool GetChannelEnabled( int ch )
		{
			return ((IGenerator)Instance).GetChannelEnabled( ch );
		}

		///<summary>Gets the waveform file settings for the Arbitrary generator.</summary>
		public WaveformFileSettings WaveformFileSettings
		{
			get { return new WaveformFileSettings( ((IArbitraryGenerator)Instance).WaveformFileSettings ); }
		}

		///<summary>Loads the waveform file.</summary>
		public void LoadWaveformFile( string fileName )
		{
			((IArbitraryGenerator)Instance).LoadWaveformFile( fileName );
		}

		public void LoadWaveformFile( string fileName, bool replaceIfExists )
		{
			((IArbitraryGenerator)Instance).LoadWaveformFile( fileName, replaceIfExists );
		}

		///<summary>Gets or sets the name of the waveform in TelviRix storage.</summary>
		public string Waveform
		{
			get { return ((IWaveformGenerator)Instance).Waveform; }
			set { ((IWaveformGenerator)Instance).Waveform = value; }
		}

		///<summary>Gets a list of the names of the waveforms currently existing in TelviRix.</summary>
		public string[] WaveformNames
		{
			get { return ((IWaveformGenerator)Instance).WaveformNames; }
		}
	}
}
