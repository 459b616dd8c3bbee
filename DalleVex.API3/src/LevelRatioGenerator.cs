/*
 * Exposes a level-ratio generator to COM by forwarding each member to the wrapped
 * ILevelRatioGenerator through an explicit interface cast. ISineWithArbGenerator supplies the
 * type, ISineGenerator the frequency and sine settings, and IGenerator the levels and channel
 * enabling. IArbitraryGenerator supplies waveform files, IWaveformGenerator the waveform
 * selection, and ISplitSineGenerator the dual and variable-phase sub-generators. Every cast must
 * succeed on the wrapped object, and each object-valued read builds a new wrapper.
 */
using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{	
	/// <summary>
	/// AutoDual ties early-bound COM clients to the current member list and order.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class LevelRatioGenerator 
	{
		internal ILevelRatioGenerator Instance { get; private set; }

		internal LevelRatioGenerator(ILevelRatioGenerator instance)
		{
			this.Instance = instance;
		}
		
		public GeneratorType Type 
		{
			get
			{
				// Read-only here, and the GeneratorType enum is converted by numeric value.
				return (GeneratorType)((DalleVex.API.ISineWithArbGenerator)this.Instance).Type;
			}
		}
		
		public DoubleSetting Frequency 
		{
			get
			{
				return new DoubleSetting(((DalleVex.API.ISineGenerator)this.Instance).Frequency);
			}
		}
		
		public bool On 
		{
			get
			{
				return ((DalleVex.API.ISineGenerator)this.Instance).On;
			}
			
			set
			{
				((DalleVex.API.ISineGenerator)this.Instance).On = value;
			}
		}
		
		public AnalogSineGeneratorMode AnalogSineMode 
		{
			get
			{
				return (AnalogSineGeneratorMode)((DalleVex.API.ISineGenerator)this.Instance).AnalogSineMode;
			}
			
			set
			{
				((DalleVex.API.ISineGenerator)this.Instance).AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value;
			}
		}
		
		public bool PrecisionTune 
		{
			get
			{
				return ((DalleVex.API.ISineGenerator)this.Instance).PrecisionTune;
			}
			
			set
			{
				((DalleVex.API.ISineGenerator)this.Instance).PrecisionTune = value;
			}
		}
		
		public GeneratorLevels Levels 
		{
			get
			{
				return new GeneratorLevels(((DalleVex.API.IGenerator)this.Instance).Levels);
			}
		}
		
		/// <summary>
		/// Enum overload whose channel is converted to the inner OutputChannelIndex by numeric
		/// value, so both enums must keep matching values.
		/// </summary>
		public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
		{
			((DalleVex.API.IGenerator)this.Instance).SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
		}
		
		/// <summary>
		/// Raw integer overload that passes the channel on with no range check here.
		/// </summary>
		public void SetChannelEnabled(int ch, bool enabled)
		{
			((DalleVex.API.IGenerator)this.Instance).SetChannelEnabled(ch, enabled);
		}
		
		/// <summary>
		/// GetChannelEnabled mirrors SetChannelEnabled with the same two ways of naming a channel.
		/// </summary>
		public bool GetChannelEnabled(OutputChannelIndex ch)
		{
			return ((DalleVex.API.IGenerator)this.Instance).GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
		}
		
		public bool GetChannelEnabled(int ch)
		{
			return ((DalleVex.API.IGenerator)this.Instance).GetChannelEnabled(ch);
		}
		
		public WaveformFileSettings WaveformFileSettings 
		{
			get
			{
				return new WaveformFileSettings(((DalleVex.API.IArbitraryGenerator)this.Instance).WaveformFileSettings);
			}
		}
		
		/// <summary>
		/// The overload below also passes a replaceIfExists flag, and this one passes none.
		/// </summary>
		public void LoadWaveformFile(string fileName)
		{
			((DalleVex.API.IArbitraryGenerator)this.Instance).LoadWaveformFile(fileName);
		}
		
		public void LoadWaveformFile(string fileName, bool replaceIfExists)
		{
			((DalleVex.API.IArbitraryGenerator)this.Instance).LoadWaveformFile(fileName, replaceIfExists);
		}
		
		public string Waveform 
		{
			get
			{
				return ((DalleVex.API.IWaveformGenerator)this.Instance).Waveform;
			}
			
			// Writes straight through with nothing cached, so the next read shows whatever the
			// inner object reports.
			set
			{
				((DalleVex.API.IWaveformGenerator)this.Instance).Waveform = value;
			}
		}
		
		public string[] WaveformNames 
		{
			get
			{
				return ((DalleVex.API.IWaveformGenerator)this.Instance).WaveformNames;
			}
		}
		
		public SineDualGenerator SineDual 
		{
			get
			{
				// SineDual and SineVarPhase both come from ISplitSineGenerator, and each read
				// wraps the inner object anew.
				return new SineDualGenerator(((DalleVex.API.ISplitSineGenerator)this.Instance).SineDual);
			}
		}
		
		public SineVarPhaseGenerator SineVarPhase 
		{
			get
			{
				return new SineVarPhaseGenerator(((DalleVex.API.ISplitSineGenerator)this.Instance).SineVarPhase);
			}
		}
    }
}
