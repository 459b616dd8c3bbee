using System;
using System.CodeDom.Compiler;
namespace DalleVex.API
{
	[GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class JitterFrequencySweepGenerator
	{
		internal readonly IJitterFrequencySweepGenerator Instance;
		internal JitterFrequencySweepGenerator(IJitterFrequencySweepGenerator instance)
		{
			Instance = instance;
		}
		public DoubleSetting StartFrequency
		{
			get { return new DoubleSetting(Instance.StartFrequency); }
		}
		public DoubleSetting StopFrequency
		{
			get { return new DoubleSetting(Instance.StopFrequency); }
		}
		public SweepParameters SweepParameters
		{
			get { return new SweepParameters(Instance.SweepParameters); }
		}
		public JitterGeneratorSettings JitterGeneratorSettings
		{
			get { return new JitterGeneratorSettings(Instance.JitterGeneratorSettings); }
		}
		public NoiseShape NoiseShape
		{
			get { return Instance.NoiseShape; }
			set { Instance.NoiseShape = value; }
		}
		public SquarewaveGeneratorType Type
		{
			get { return ((IBatchSquareWithArbGenerator)Instance).Type; }
		}
		public DoubleSetting Frequency
		{
			get { return new DoubleSetting(((IBatchSineGenerator)Instance).Frequency); }
		}
		public AnalogSineGeneratorMode AnalogSineMode
		{
			get { return ((IBatchSineGenerator)Instance).AnalogSineMode; }
			set { ((IBatchSineGenerator)Instance).AnalogSineMode = value; }
		}
		public bool PrecisionTune
		{
			get { return ((IBatchSineGenerator)Instance).PrecisionTune; }
			set { ((IBatchSineGenerator)Instance).PrecisionTune = value; }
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
		public SineBurstGeneratorSettings SineBurst
		{
			get { return new SineBurstGeneratorSettings(((ISineBurstGenerator)Instance).SineBurst); }
		}
	}
}
