using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Printing;

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BenchMode
	{
		#region Fields
		internal readonly IBenchMode Instance;
		#endregion
		#region Constructors
		internal BenchMode(IBenchMode instance)
		{
			this.Instance = instance;
		}
		#endregion
		#region Methods
		public SettledResultCollection GetSettledMeterReadings(SettlingMeterType[] meterType)
		{
			return new SettledResultCollection(this.Instance.GetSettledMeterReadings(meterType));
		}
		public MeterSettlingConfiguration CreateSettlingConfiguration()
		{
			return new MeterSettlingConfiguration(this.Instance.CreateSettlingConfiguration());
		}
		public SettledResultCollection GetSettledMeterReadings(MeterSettlingConfiguration configuration)
		{
			return new SettledResultCollection(this.Instance.GetSettledMeterReadings(configuration.Instance));
		}
		#endregion
		#region Properties
		public BenchModeMeasurementType ActiveMeasurement
		{
			get { return this.Instance.ActiveMeasurement; }
			set { this.Instance.ActiveMeasurement = value; }
		}
		public BenchModeSignalPathSettings Setup
		{
			get { return new BenchModeSignalPathSettings(this.Instance.Setup); }
		}
		public AnalogInputRanges AnalogInputRanges
		{
			get { return new AnalogInputRanges(this.Instance.AnalogInputRanges); }
		}
		public bool SignalPathSettingsVisible
		{
			get { return this.Instance.SignalPathSettingsVisible; }
			set { this.Instance.SignalPathSettingsVisible = value; }
		}
		public bool GeneratorAnalyzerSettingsVisible
		{
			get { return this.Instance.GeneratorAnalyzerSettingsVisible; }
			set { this.Instance.GeneratorAnalyzerSettingsVisible = value; }
		}
		public BenchModeGenerator Generator
		{
			get { return new BenchModeGenerator(this.Instance.Generator); }
		}
		public BenchModeAnalyzer Analyzer
		{
			get { return new BenchModeAnalyzer(this.Instance.Analyzer); }
		}
		public BenchModeMeasurementCollection Measurements
		{
			get { return new BenchModeMeasurementCollection(this.Instance.Measurements); }
		}
		public BenchModeMeterCollection Meters
		{
			get { return new BenchModeMeterCollection(this.Instance.Meters); }
		}
		public BenchModeMonitorCollection Monitors
		{
			get { return new BenchModeMonitorCollection(this.Instance.Monitors); }
		}
		#endregion
	}
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BenchModeAnalyzer
	{
		#region Fields
		internal readonly IBenchModeAnalyzer Instance;
		#endregion
		#region Constructors
		internal BenchModeAnalyzer(IBenchModeAnalyzer instance)
		{
			this.Instance = instance;
		}
		#endregion
		#region Methods
		public InputChannelIndex GetReferenceChannelForInput(TelviRixInputSelection input)
		{
			return this.Instance.GetReferenceChannelForInput(input);
		}
		public void SetReferenceChannelForInput(TelviRixInputSelection input, InputChannelIndex ch)
		{
			this.Instance.SetReferenceChannelForInput(input, ch);
		}
		public SettlingParametersExCollection SettlingForInput(TelviRixInputSelection input)
		{
			return new SettlingParametersExCollection(this.Instance.SettlingForInput(input));
		}
		#endregion
		#region Properties
		public SignalPathWeightingFilterType ThdNWeighting
		{
			get { return this.Instance.ThdNWeighting; }
			set { this.Instance.ThdNWeighting = value; }
		}
		public FilterTuningType BandpassFilterTuning
		{
			get { return this.Instance.BandpassFilterTuning; }
			set { this.Instance.BandpassFilterTuning = value; }
		}
		public DoubleSetting BandpassFixedFilterFrequency
		{
			get { return new DoubleSetting(this.Instance.BandpassFixedFilterFrequency); }
		}
		public NthOctave BandpassFilterBandwidth
		{
			get { return this.Instance.BandpassFilterBandwidth; }
			set { this.Instance.BandpassFilterBandwidth = value; }
		}
		public FilterTuningType NotchFilterTuning
		{
			get { return this.Instance.NotchFilterTuning; }
			set { this.Instance.NotchFilterTuning = value; }
		}
		public DoubleSetting NotchFilterFrequency
		{
			get { return new DoubleSetting(this.Instance.NotchFilterFrequency); }
		}
		public ImdAnalysisType ImdMeterType
		{
			get { return this.Instance.ImdMeterType; }
			set { this.Instance.ImdMeterType = value; }
		}
		public SettlingParametersExCollection Settling
		{
			get { return new SettlingParametersExCollection(this.Instance.Settling); }
		}
		public AnalyzerRegulationSettings Regulation
		{
			get { return new AnalyzerRegulationSettings(this.Instance.Regulation); }
		}
		#endregion
	}
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BenchModeDcxSettings
	{
		#region Fields
		internal readonly IBenchModeDcxSettings Instance;
		#endregion
		#region Constructors
		internal BenchModeDcxSettings(IBenchModeDcxSettings instance)
		{
			this.Instance = instance;
		}
		#endregion
		#region Methods
		public AuxControlState GetState(DcxPort port, byte bit)
		{
			return ((IDcxSettings)this.Instance).GetState(port, bit);
		}
		public byte GetState(DcxPort port)
		{
			return ((IDcxSettings)this.Instance).GetState(port);
		}
		public void SetState(DcxPort port, byte bit, AuxControlState state)
		{
			((IDcxSettings)this.Instance).SetState(port, bit, state);
		}
		public void SetState(DcxPort port, byte value)
		{
			((IDcxSettings)this.Instance).SetState(port, value);
		}
		public void SetLevel(DcxDcvChannel channel, double level)
		{
			((IDcxSettings)this.Instance).SetLevel(channel, level);
		}
		public double GetLevel(DcxDcvChannel channel)
		{
			return ((IDcxSettings)this.Instance).GetLevel(channel);
		}
		public void SetEnable(DcxDcvChannel channel, bool state)
		{
			((IDcxSettings)this.Instance).SetEnable(channel, state);
		}
		public bool GetEnable(DcxDcvChannel channel)
		{
			return ((IDcxSettings)this.Instance).GetEnable(channel);
		}
		#endregion
		#region Properties
		public Dmm Dmm
		{
			get { return new Dmm(this.Instance.Dmm); }
		}
		#endregion
	}
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BenchModeGenerator
	{
		#region Fields
		internal readonly IBenchModeGenerator Instance;
		#endregion
		#region Constructors
		internal BenchModeGenerator(IBenchModeGenerator instance)
		{
			this.Instance = instance;
		}
		#endregion
		#region Properties
		public ImdGeneratorSettings Imd
		{
			get { return new ImdGeneratorSettings(this.Instance.Imd); }
		}
		public bool AutoOn
		{
			get { return this.Instance.AutoOn; }
			set { this.Instance.AutoOn = value; }
		}
		public bool LoopWaveform
		{
			get { return this.Instance.LoopWaveform; }
			set { this.Instance.LoopWaveform = value; }
		}
		public int RepeatWaveformCount
		{
			get { return this.Instance.RepeatWaveformCount; }
			set { this.Instance.RepeatWaveformCount = value; }
		}
		public NoiseShape NoiseShape
		{
			get { return this.Instance.NoiseShape; }
			set { this.Instance.NoiseShape = value; }
		}
		public ConstantValues ConstantValues
		{
			get { return new ConstantValues(this.Instance.ConstantValues); }
		}
		public int SamplesPerStep
		{
			get { return this.Instance.SamplesPerStep; }
			set { this.Instance.SamplesPerStep = value; }
		}
		public SplitSineWithFileGeneratorType Type
		{
			get { return ((ISplitSineWithArbGenerator)this.Instance).Type; }
		}
		public DoubleSetting Frequency
		{
			get { return new DoubleSetting(((ISineGenerator)this.Instance).Frequency); }
		}
		public bool On
		{
			get { return ((ISineGenerator)this.Instance).On; }
			set { ((ISineGenerator)this.Instance).On = value; }
		}
		public AnalogSineGeneratorMode AnalogSineMode
		{
			get { return ((ISineGenerator)this.Instance).AnalogSineMode; }
			set { ((ISineGenerator)this.Instance).AnalogSineMode = value; }
		}
		public bool PrecisionTune
		{
			get { return ((ISineGenerator)this.Instance).PrecisionTune; }
			set { ((ISineGenerator)this.Instance).PrecisionTune = value; }
		}
		public GeneratorLevels Levels
		{
			get { return new GeneratorLevels(((IGenerator)this.Instance).Levels); }
		}
		public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
		{
			((IGenerator)this.Instance).SetChannelEnabled(ch, enabled);
		}
		public void SetChannelEnabled(int ch, bool enabled)
		{
			((IGenerator)this.Instance).SetChannelEnabled(ch, enabled);
		}
		public bool GetChannelEnabled(OutputChannelIndex ch)
		{
			return ((IGenerator)this.Instance).GetChannelEnabled(ch);
		}
		public bool GetChannelEnabled(int ch)
		{
			return ((IGenerator)this.Instance).GetChannelEnabled(ch);
		}
		public WaveformFileSettings WaveformFileSettings
		{
			get { return new WaveformFileSettings(((IArbitraryGenerator)this.Instance).WaveformFileSettings); }
		}
		public void LoadWaveformFile(string fileName)
		{
			((IArbitraryGenerator)this.Instance).LoadWaveformFile(fileName);
		}
		public void LoadWaveformFile(string fileName, bool replaceIfExists)
		{
			((IArbitraryGenerator)this.Instance).LoadWaveformFile(fileName, replaceIfExists);
		}
		public string Waveform
		{
			get { return ((IWaveformGenerator)this.Instance).Waveform; }
			set { ((IWaveformGenerator)this.Instance).Waveform = value; }
		}
		public string[] WaveformNames
		{
			get { return ((IWaveformGenerator)this.Instance).WaveformNames; }
		}
		public SineDualGenerator SineDual
		{
			get { return new SineDualGenerator(((ISplitSineGenerator)this.Instance).SineDual); }
		}
		public SineVarPhaseGenerator SineVarPhase
		{
			get { return new SineVarPhaseGenerator(((ISplitSineGenerator)this.Instance).SineVarPhase); }
		}
		public SineBurstGeneratorSettings SineBurst
		{
			get { return new SineBurstGeneratorSettings(((ISineBurstGenerator)this.Instance).SineBurst); }
		}
		#endregion
	}
}
