using System;
using System.CodeDom.Compiler;
using DalleVex.API;

#pragma warning disable CA1720
#pragma warning disable CA1716
#pragma warning disable CA2002

#pragma warning disable 1591

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SteppedLevelSweepGenerator
	{
		internal readonly ISteppedLevelSweepGenerator Instance;
		internal SteppedLevelSweepGenerator(ISteppedLevelSweepGenerator instance)
		{
			Instance = instance;
		}
		public AnalogSineGeneratorMode AnalogSineMode
		{
			get { return Instance.AnalogSineMode; }
			set { Instance.AnalogSineMode = value; }
		}
		public bool PrecisionTune
		{
			get { return Instance.PrecisionTune; }
			set { Instance.PrecisionTune = value; }
		}
		public DoubleSetting AmplitudeStart
		{
			get { return new DoubleSetting(Instance.AmplitudeStart); }
		}
		public DoubleSetting AmplitudeStop
		{
			get { return new DoubleSetting(Instance.AmplitudeStop); }
		}
		public DoubleSetting Offset
		{
			get { return new DoubleSetting(Instance.Offset); }
		}
		public DoubleSetting Frequency
		{
			get { return new DoubleSetting(Instance.Frequency); }
		}
		public SweepParameters SweepParameters
		{
			get { return new SweepParameters(Instance.SweepParameters); }
		}
		public SplitSineGeneratorType Type
		{
			get { return Instance.Type; }
		}
		public NoiseShape NoiseShape
		{
			get { return Instance.NoiseShape; }
			set { Instance.NoiseShape = value; }
		}
		public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
		{
			Instance.SetChannelEnabled(ch, enabled);
		}
		public void SetChannelEnabled(int ch, bool enabled)
		{
			Instance.SetChannelEnabled(ch, enabled);
		}
		public bool GetChannelEnabled(OutputChannelIndex ch)
		{
			return Instance.GetChannelEnabled(ch);
		}
		public bool GetChannelEnabled(int ch)
		{
			return Instance.GetChannelEnabled(ch);
		}
		public SineDualGenerator SineDual
		{
			get { return new SineDualGenerator(((ISplitSineGenerator)Instance).SineDual); }
		}
		public SineVarPhaseGenerator SineVarPhase
		{
			get { return new SineVarPhaseGenerator(((ISplitSineGenerator)Instance).SineVarPhase); }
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
	}
}
