/*
 * Exposes the level and gain generator to .NET and COM callers, forwarding each member to a
 * wrapped API.ILevelAndGainGenerator. Unlike the sweep generators, every member goes through a
 * cast to API.ISquareWithArbGenerator, API.ISineGenerator, API.IGenerator,
 * API.IArbitraryGenerator, API.IWaveformGenerator or API.ISplitSineGenerator, and none reads
 * Instance directly. The sine members use the non-batch sine interface, which includes the On
 * switch. Object-valued getters wrap the underlying object anew on each read.
 */
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
/// <summary>
/// The Level and Gain generator.
/// </summary>
[ClassInterface(ClassInterfaceType.AutoDual)]
[ComVisible(true)]
public sealed class LevelAndGainGenerator
{
	internal API.ILevelAndGainGenerator Instance { get; }

	internal LevelAndGainGenerator(API.ILevelAndGainGenerator instance) 
	{
		Instance = instance;
	}

	public SquarewaveGeneratorType Type => (SquarewaveGeneratorType)((API.ISquareWithArbGenerator)Instance).Type;

	public DoubleSetting Frequency => new DoubleSetting(((API.ISineGenerator)Instance).Frequency);

	/// <summary>
	/// Read and written through API.ISineGenerator with no value kept here, so a read reflects the
	/// underlying generator's current state.
	/// </summary>
	public bool On { get => ((API.ISineGenerator)Instance).On; set => ((API.ISineGenerator)Instance).On = value; }

	public AnalogSineGeneratorMode AnalogSineMode { get => (AnalogSineGeneratorMode)((API.ISineGenerator)Instance).AnalogSineMode; set => ((API.ISineGenerator)Instance).AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; }

	public bool PrecisionTune { get => ((API.ISineGenerator)Instance).PrecisionTune; set => ((API.ISineGenerator)Instance).PrecisionTune = value; }

	public GeneratorLevels Levels => new GeneratorLevels(((API.IGenerator)Instance).Levels);

	/// <summary>
	/// The enum overload converts the channel by numeric value, while the int overload forwards a
	/// raw channel number. Neither range-checks in this class.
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

	public void LoadWaveformFile(string fileName)
	{
		((API.IArbitraryGenerator)Instance).LoadWaveformFile(fileName);
	}

	/// <summary>
	/// Passes replaceIfExists explicitly; the one-argument overload calls the underlying
	/// single-argument LoadWaveformFile instead.
	/// </summary>
	public void LoadWaveformFile(string fileName, bool replaceIfExists)
	{
		((API.IArbitraryGenerator)Instance).LoadWaveformFile(fileName, replaceIfExists);
	}

	public string Waveform { get => ((API.IWaveformGenerator)Instance).Waveform; set => ((API.IWaveformGenerator)Instance).Waveform = value; }

	public string[] WaveformNames => ((API.IWaveformGenerator)Instance).WaveformNames;

	/// <summary>
	/// Both split-sine properties cast to API.ISplitSineGenerator on each read and return a new
	/// wrapper each time.
	/// </summary>
	public SineDualGenerator SineDual => new SineDualGenerator(((API.ISplitSineGenerator)Instance).SineDual);

	public SineVarPhaseGenerator SineVarPhase => new SineVarPhaseGenerator(((API.ISplitSineGenerator)Instance).SineVarPhase);
}
}
