using System;
using System.CodeDom.Compiler;
namespace DalleVex.API
{
	[GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class InterchannelPhaseGenerator
	{
		internal readonly IInterchannelPhaseGenerator Instance;
		internal InterchannelPhaseGenerator(IInterchannelPhaseGenerator instance)
		{
			Instance = instance;
		}
		public SplitSineWithFileGeneratorType Type
		{
			get { return ((ISplitSineWithArbGenerator)Instance).Type; }
		}
		public DoubleSetting Frequency
		{
			get { return new DoubleSetting(((ISineGenerator)Instance).Frequency); }
		}
		public bool On
		{
			get { return ((ISineGenerator)Instance).On; }
			set { ((ISineGenerator)Instance).On = value; }
		}
		public AnalogSineGeneratorMode AnalogSineMode
		{
			get { return ((ISineGenerator)Instance).AnalogSineMode; }
			set { ((ISineGenerator)Instance).AnalogSineMode = value; }
		}
		public bool PrecisionTune
		{
			get { return ((ISineGenerator)Instance).PrecisionTune; }
			set { ((ISineGenerator)Instance).PrecisionTune = value; }
		}
		public GeneratorLevels Levels
		{
			get { return new GeneratorLevels(((IGenerator)Instance).Levels); }
		}
		public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
		{
			((IGenerator)Instance).SetChannelEnabled(ch, enabled);
		}
		public void SetChannelEnabled(int ch, bool enabled)
		{
			((IGenerator)Instance).SetChannelEnabled(ch, enabled);
		}
		public bool GetChannelEnabled(OutputChannelIndex ch)
		{
			return ((IGenerator)Instance).GetChannelEnabled(ch);
		}
		public bool GetChannelEnabled(int ch)
		{
			return ((IGenerator)Instance).GetChannelEnabled(ch);
		}
		public WaveformFileSettings WaveformFileSettings
		{
			get { return new WaveformFileSettings(((IArbitraryGenerator)Instance).WaveformFileSettings); }
		}
		public void LoadWaveformFile(string fileName)
		{
			((IArbitraryGenerator)Instance).LoadWaveformFile(fileName);
		}
		public void LoadWaveformFile(string fileName, bool replaceIfExists)
		{
			((IArbitraryGenerator)Instance).LoadWaveformFile(fileName, replaceIfExists);
		}
		public string Waveform
		{
			get { return ((IWaveformGenerator)Instance).Waveform; }
			set { ((IWaveformGenerator)Instance).Waveform = value; }
		}
		public string[] WaveformNames
		{
			get { return ((IWaveformGenerator)Instance).WaveformNames; }
		}
		public SineDualGenerator SineDual
		{
			get { return new SineDualGenerator(((ISplitSineGenerator)Instance).SineDual); }
		}
		public SineVarPhaseGenerator SineVarPhase
		{
			get { return new SineVarPhaseGenerator(((ISplitSineGenerator)Instance).SineVarPhase); }
		}
	}
}
