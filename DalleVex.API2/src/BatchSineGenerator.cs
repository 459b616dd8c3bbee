using System;
using System.CodeDom.Compiler;

using System.Diagnostics.CodeAnalysis;


namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BatchSineGenerator
	{
		#region Fields
		internal readonly IBatchSineGenerator Instance;
		#endregion
		#region Constructors
		internal BatchSineGenerator(IBatchSineGenerator instance)
		{
			this.Instance = instance;
		}
		#endregion
		#region Properties
		public DoubleSetting Frequency
		{
			get { return new DoubleSetting(this.Instance.Frequency); }
		}
		public AnalogSineGeneratorMode AnalogSineMode
		{
			get { return this.Instance.AnalogSineMode; }
			set { this.Instance.AnalogSineMode = value; }
		}
		public bool PrecisionTune
		{
			get { return this.Instance.PrecisionTune; }
			set { this.Instance.PrecisionTune = value; }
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
		#endregion
	}
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BatchSineWithArbGenerator
	{
		#region Fields
		internal readonly IBatchSineWithArbGenerator Instance;
		#endregion
		#region Constructors
		internal BatchSineWithArbGenerator(IBatchSineWithArbGenerator instance)
		{
			this.Instance = instance;
		}
		#endregion
		#region Properties
		public GeneratorType Type
		{
			get { return this.Instance.Type; }
		}
		public DoubleSetting Frequency
		{
			get { return new DoubleSetting(((IBatchSineGenerator)this.Instance).Frequency); }
		}
		public AnalogSineGeneratorMode AnalogSineMode
		{
			get { return ((IBatchSineGenerator)this.Instance).AnalogSineMode; }
			set { ((IBatchSineGenerator)this.Instance).AnalogSineMode = value; }
		}
		public bool PrecisionTune
		{
			get { return ((IBatchSineGenerator)this.Instance).PrecisionTune; }
			set { ((IBatchSineGenerator)this.Instance).PrecisionTune = value; }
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
		#endregion
	}
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BatchSplitSineGenerator
	{
		#region Fields
		internal readonly IBatchSplitSineGenerator Instance;
		#endregion
		#region Constructors
		internal BatchSplitSineGenerator(IBatchSplitSineGenerator instance)
		{
			this.Instance = instance;
		}
		#endregion
		#region Properties
		public SplitSineGeneratorType Type
		{
			get { return this.Instance.Type; }
		}
		public DoubleSetting Frequency
		{
			get { return new DoubleSetting(((IBatchSineGenerator)this.Instance).Frequency); }
		}
		public AnalogSineGeneratorMode AnalogSineMode
		{
			get { return ((IBatchSineGenerator)this.Instance).AnalogSineMode; }
			set { ((IBatchSineGenerator)this.Instance).AnalogSineMode = value; }
		}
		public bool PrecisionTune
		{
			get { return ((IBatchSineGenerator)this.Instance).PrecisionTune; }
			set { ((IBatchSineGenerator)this.Instance).PrecisionTune = value; }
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
		public SineDualGenerator SineDual
		{
			get { return new SineDualGenerator(((ISplitSineGenerator)this.Instance).SineDual); }
		}
		public SineVarPhaseGenerator SineVarPhase
		{
			get { return new SineVarPhaseGenerator(((ISplitSineGenerator)this.Instance).SineVarPhase); }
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
		#endregion
	}
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BatchSplitSineWithArbGenerator
	{
		#region Fields
		internal readonly IBatchSplitSineWithArbGenerator Instance;
		#endregion
		#region Constructors
		internal BatchSplitSineWithArbGenerator(IBatchSplitSineWithArbGenerator instance)
		{
			this.Instance = instance;
		}
		#endregion
		#region Properties
		public SplitSineWithFileGeneratorType Type
		{
			get { return this.Instance.Type; }
		}
		public DoubleSetting Frequency
		{
			get { return new DoubleSetting(((IBatchSineGenerator)this.Instance).Frequency); }
		}
		public AnalogSineGeneratorMode AnalogSineMode
		{
			get { return ((IBatchSineGenerator)this.Instance).AnalogSineMode; }
			set { ((IBatchSineGenerator)this.Instance).AnalogSineMode = value; }
		}
		public bool PrecisionTune
		{
			get { return ((IBatchSineGenerator)this.Instance).PrecisionTune; }
			set { ((IBatchSineGenerator)this.Instance).PrecisionTune = value; }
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
		#endregion
	}
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BatchSquareWithArbGenerator
	{
		#region Fields
		internal readonly IBatchSquareWithArbGenerator Instance;
		#endregion
		#region Constructors
		internal BatchSquareWithArbGenerator(IBatchSquareWithArbGenerator instance)
		{
			this.Instance = instance;
		}
		#endregion
		#region Properties
		public SquarewaveGeneratorType Type
		{
			get { return this.Instance.Type; }
		}
		public DoubleSetting Frequency
		{
			get { return new DoubleSetting(((IBatchSineGenerator)this.Instance).Frequency); }
		}
		public AnalogSineGeneratorMode AnalogSineMode
		{
			get { return ((IBatchSineGenerator)this.Instance).AnalogSineMode; }
			set { ((IBatchSineGenerator)this.Instance).AnalogSineMode = value; }
		}
		public bool PrecisionTune
		{
			get { return ((IBatchSineGenerator)this.Instance).PrecisionTune; }
			set { ((IBatchSineGenerator)this.Instance).PrecisionTune = value; }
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
		#endregion
	}
}
