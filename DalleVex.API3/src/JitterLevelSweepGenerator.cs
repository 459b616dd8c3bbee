/*
 * Exposes the jitter level sweep generator to .NET and COM callers by forwarding to a wrapped
 * API.IJitterLevelSweepGenerator. Sweep-specific settings read Instance directly. Sine, channel,
 * arbitrary-waveform and split-sine members cast Instance to API.IBatchSquareWithArbGenerator,
 * API.IBatchSineGenerator, API.IGenerator, API.IArbitraryGenerator, API.IWaveformGenerator or
 * API.ISplitSineGenerator. Object-valued getters wrap the underlying object anew on every read,
 * and enums pass between API3 and DalleVex.API types by numeric value.
 */
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
/// <summary>
/// The Jitter Level Sweep generator.
/// </summary>
[ClassInterface(ClassInterfaceType.AutoDual)]
[ComVisible(true)]
public sealed class JitterLevelSweepGenerator
{
	internal API.IJitterLevelSweepGenerator Instance { get; }

	internal JitterLevelSweepGenerator(API.IJitterLevelSweepGenerator instance) 
	{
		Instance = instance;
	}

	public DoubleSetting StartPeakLevel => new DoubleSetting(Instance.StartPeakLevel);

	public DoubleSetting StopPeakLevel => new DoubleSetting(Instance.StopPeakLevel);

	public SweepParameters SweepParameters => new SweepParameters(Instance.SweepParameters);

	public JitterGeneratorSettings JitterGeneratorSettings => new JitterGeneratorSettings(Instance.JitterGeneratorSettings);

	/// <summary>
	/// Read-only here. The cast to API.IBatchSquareWithArbGenerator is evaluated on each read and
	/// throws InvalidCastException if the wrapped generator lacks that interface.
	/// </summary>
	public SquarewaveGeneratorType Type => (SquarewaveGeneratorType)((API.IBatchSquareWithArbGenerator)Instance).Type;

	public DoubleSetting Frequency => new DoubleSetting(((API.IBatchSineGenerator)Instance).Frequency);

	public AnalogSineGeneratorMode AnalogSineMode { get => (AnalogSineGeneratorMode)((API.IBatchSineGenerator)Instance).AnalogSineMode; set => ((API.IBatchSineGenerator)Instance).AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; }

	public bool PrecisionTune { get => ((API.IBatchSineGenerator)Instance).PrecisionTune; set => ((API.IBatchSineGenerator)Instance).PrecisionTune = value; }

	public GeneratorLevels Levels => new GeneratorLevels(((API.IGenerator)Instance).Levels);

	/// <summary>
	/// The OutputChannelIndex overload converts the enum by number, while the int overload passes a
	/// raw channel number straight through. Neither checks the range in this class.
	/// </summary>
	public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
	{
		((API.IGenerator)Instance).SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
	}

	public void SetChannelEnabled(int ch, bool enabled)
	{
		((API.IGenerator)Instance).SetChannelEnabled(ch, enabled);
	}

	public bool GetChannelEnabled(OutputChannelIndex ch)
	{
		return ((API.IGenerator)Instance).GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
	}

	public bool GetChannelEnabled(int ch)
	{
		return ((API.IGenerator)Instance).GetChannelEnabled(ch);
	}

	public WaveformFileSettings WaveformFileSettings => new WaveformFileSettings(((API.IArbitraryGenerator)Instance).WaveformFileSettings);

	/// <summary>
	/// Calls the underlying single-argument LoadWaveformFile; use the two-argument overload to give
	/// replaceIfExists explicitly.
	/// </summary>
	public void LoadWaveformFile(string fileName)
	{
		((API.IArbitraryGenerator)Instance).LoadWaveformFile(fileName);
	}

	public void LoadWaveformFile(string fileName, bool replaceIfExists)
	{
		((API.IArbitraryGenerator)Instance).LoadWaveformFile(fileName, replaceIfExists);
	}

	public string Waveform { get => ((API.IWaveformGenerator)Instance).Waveform; set => ((API.IWaveformGenerator)Instance).Waveform = value; }

	/// <summary>
	/// The array from the underlying generator is handed back by this property without a copy.
	/// </summary>
	public string[] WaveformNames => ((API.IWaveformGenerator)Instance).WaveformNames;

	public SineDualGenerator SineDual => new SineDualGenerator(((API.ISplitSineGenerator)Instance).SineDual);

	public SineVarPhaseGenerator SineVarPhase => new SineVarPhaseGenerator(((API.ISplitSineGenerator)Instance).SineVarPhase);
}
}
