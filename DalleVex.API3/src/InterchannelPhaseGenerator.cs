/*
 * Wraps the generator of an interchannel phase measurement for COM clients. It keeps no state
 * beyond the wrapped object. Each member casts that object to one of several API generator
 * interfaces (split sine with arbitrary, sine, generic, arbitrary, waveform, split sine), so it
 * must implement all of them. Nested settings objects come back as new wrappers on every read.
 */
using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class InterchannelPhaseGenerator
	{
		#region Internal
		internal API.IInterchannelPhaseGenerator Instance { get; private set; }
		internal InterchannelPhaseGenerator(API.IInterchannelPhaseGenerator instance)
		{
			Instance = instance;
		}
		#endregion
		#region Properties
		/// <summary>
		/// Type is read-only here; its value is only converted between the two enum types.
		/// </summary>
		public SplitSineWithFileGeneratorType Type { get { return (SplitSineWithFileGeneratorType)((API.ISplitSineWithArbGenerator)Instance).Type; } }
		public DoubleSetting Frequency { get { return new DoubleSetting(((API.ISineGenerator)Instance).Frequency); } }
		public bool On { get { return ((API.ISineGenerator)Instance).On; } set { ((API.ISineGenerator)Instance).On = value; } }
		public AnalogSineGeneratorMode AnalogSineMode { get { return (AnalogSineGeneratorMode)((API.ISineGenerator)Instance).AnalogSineMode; } set { ((API.ISineGenerator)Instance).AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; } }
		public bool PrecisionTune { get { return ((API.ISineGenerator)Instance).PrecisionTune; } set { ((API.ISineGenerator)Instance).PrecisionTune = value; } }
		public GeneratorLevels Levels { get { return new GeneratorLevels(((API.IGenerator)Instance).Levels); } }
		#endregion
		#region Methods
		/// <summary>
		/// A channel can be named by an OutputChannelIndex, cast by numeric value, or by a plain
		/// int; both overloads call the same IGenerator method name.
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
		#endregion
		#region Properties
		public WaveformFileSettings WaveformFileSettings { get { return new WaveformFileSettings(((API.IArbitraryGenerator)Instance).WaveformFileSettings); } }
		#endregion
		#region Methods
		/// <summary>
		/// The one-argument form leaves out replaceIfExists; the two-argument form passes it
		/// through as given.
		/// </summary>
		public void LoadWaveformFile(string fileName)
		{
			((API.IArbitraryGenerator)Instance).LoadWaveformFile(fileName);
		}
		public void LoadWaveformFile(string fileName, bool replaceIfExists)
		{
			((API.IArbitraryGenerator)Instance).LoadWaveformFile(fileName, replaceIfExists);
		}
		#endregion
		#region Properties
		public string Waveform { get { return ((API.IWaveformGenerator)Instance).Waveform; } set { ((API.IWaveformGenerator)Instance).Waveform = value; } }
		public string[] WaveformNames { get { return ((API.IWaveformGenerator)Instance).WaveformNames; } }
		/// <summary>
		/// SineDual and SineVarPhase each return a new wrapper on every read, so two reads never
		/// give the same wrapper object.
		/// </summary>
		public SineDualGenerator SineDual { get { return new SineDualGenerator(((API.ISplitSineGenerator)Instance).SineDual); } }
		public SineVarPhaseGenerator SineVarPhase { get { return new SineVarPhaseGenerator(((API.ISplitSineGenerator)Instance).SineVarPhase); } }
		#endregion
	}
}
