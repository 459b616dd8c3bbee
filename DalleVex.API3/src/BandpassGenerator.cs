using System;
using System.Linq;
using API = DalleVex.API;

namespace DalleVex.API3
{
	#region BandpassGenerator

	/// <summary>
	/// Represents the Bandpass Generator.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public sealed class BandpassGenerator
	{
		/// <summary>
		/// The constructor stores the interface it is given without a null check, so a null
		/// instance only fails on first member access.
		/// </summary>
		internal BandpassGenerator(API.IBandpassGenerator instance)
		{
			// Instance is set only here; the private setter keeps each wrapper bound to one
			// generator for its lifetime.
			this.Instance = instance;
		}

		/// <summary>
		/// Internal so that other wrappers in this assembly can reach the underlying interface,
		/// while COM clients see only the forwarding members.
		/// </summary>
		internal API.IBandpassGenerator Instance { get; private set; }

		#region ISquareWithArbGenerator

		/// <summary>
		/// Gets the type of the generator.
		/// </summary>
		public SquarewaveGeneratorType Type
		{
			get { return (SquarewaveGeneratorType)this.Instance.Type; }
		}

		#endregion

		#region ISineGenerator

		/// <summary>
		/// Gets the frequency of the generator.
		/// </summary>
		public DoubleSetting Frequency
		{
			// Each read builds a new DoubleSetting wrapper, so two reads give two distinct objects
			// over the same underlying setting. Compare their values, not the wrapper references.
			get { return new DoubleSetting(this.Instance.Frequency); }
		}

		/// <summary>
		/// Returns and/or sets a flag that indicates whether the generator is on or not (i.e, whether it is on
		/// or off).
		/// </summary>
		public bool On
		{
			get { return this.Instance.On; }
			// The value goes straight to the instrument interface with no caching here, so a
			// following get reflects whatever the instrument kept.
			set { this.Instance.On = value; }
		}

		/// <summary>
		/// Returns and/or sets the mode of the analog generator.
		/// </summary>
		public AnalogSineGeneratorMode AnalogSineMode
		{
			get { return (AnalogSineGeneratorMode)this.Instance.AnalogSineMode; }
			set { this.Instance.AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; }
		}

		/// <summary>
		/// Returns and/or sets the precision-tune generator state.
		/// </summary>
		/// <remarks>
		/// Applicable only when precision-tune signal generator hardware is installed in the analyzer.
		/// If generator instrument is not installed, this setting always returns False in the get
		/// accessor, and ignores any setting in the set accessor.
		/// </remarks>
		public bool PrecisionTune
		{
			get { return this.Instance.PrecisionTune; }
			set { this.Instance.PrecisionTune = value; }
		}

		#endregion

		#region IGenerator

		/// <summary>
		/// Gets the collection of levels.
		/// </summary>
		public GeneratorLevels Levels
		{
			// A fresh GeneratorLevels wrapper is created on every access, as with the other
			// wrapped properties in this class.
			get { return new GeneratorLevels(this.Instance.Levels); }
		}

		/// <summary>
		/// Enables or disables a channel
		/// </summary>
		/// <param name="ch">Channel index</param>
		/// <param name="enabled">Boolean indicating whether the channel is enabled</param>
		public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
		{
			// Both overloads forward unchanged. The enum form and the int form reach separate
			// overloads of the underlying interface, and any range check on the index happens
			// there.
			this.Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
		}

		/// <summary>
		/// Enables or disables a channel
		/// </summary>
		/// <param name="ch">Channel index</param>
		/// <param name="enabled">Boolean indicating whether the channel is enabled</param>
		public void SetChannelEnabled(int ch, bool enabled)
		{
			this.Instance.SetChannelEnabled(ch, enabled);
		}

		/// <summary>
		/// Gets the enabled state of a channel
		/// </summary>
		/// <param name="ch">Index of channel</param>
		/// <returns>Boolean indicating whether channel is enabled</returns>
		public bool GetChannelEnabled(OutputChannelIndex ch)
		{
			return this.Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
		}

		/// <summary>
		/// Gets the enabled state of a channel, identified by its 0-based index
		/// </summary>
		/// <param name="ch">Output channel index, starting at 0.</param>
		/// <returns>Boolean indicating whether channel is enabled</returns>
		public bool GetChannelEnabled(int ch)
		{
			// The integer is passed through as given; the 0-based rule in the summary applies only
			// to this overload.
			return this.Instance.GetChannelEnabled(ch);
		}

		#endregion

		#region IArbitraryGenerator

		/// <summary>
		/// Gets the current settings of the arbitrary generator.
		/// </summary>
		public WaveformFileSettings WaveformFileSettings
		{
			// Settings are wrapped anew on each read; keep a local reference when reading several
			// values in a row.
			get { return new WaveformFileSettings(this.Instance.WaveformFileSettings); }
		}

		/// <summary>
		/// Loads a waveform from the specified file.
		/// </summary>
		/// <param name="fileName">Source file path.</param>
		public void LoadWaveformFile(string fileName)
		{
			this.Instance.LoadWaveformFile(fileName);
		}

		/// <summary>
		/// Loads a waveform from the specified file.
		/// </summary>
		/// <param name="fileName">Source file path.</param>
		/// <param name="replaceIfExists">Determines whether to replace the existing
		/// waveform with the same name.</param>
		public void LoadWaveformFile(string fileName, bool replaceIfExists)
		{
			// The single-argument overload leaves the replace behaviour to the underlying
			// interface's default.
			this.Instance.LoadWaveformFile(fileName, replaceIfExists);
		}

		#endregion

		#region IWaveformGenerator

		/// <summary>
		/// Gets and/or sets the current arbitrary waveform.
		/// </summary>
		public string Waveform
		{
			get { return this.Instance.Waveform; }
			// The name is forwarded as given, with no check here against WaveformNames.
			set { this.Instance.Waveform = value; }
		}

		/// <summary>
		/// Gets the collection of waveform names.
		/// </summary>
		public string[] WaveformNames
		{
			get { return this.Instance.WaveformNames; }
		}

		#endregion

		#region ISplitSineGenerator

		/// <summary>
		/// Gets a Split Sine Generator interface. Not accessible for Bandpass acquisition modes.
		/// </summary>
		public SineDualGenerator SineDual
		{
			// This is wrapped even where the summary says it is not accessible. Any refusal comes
			// from the underlying interface, not from this class.
			get { return new SineDualGenerator(this.Instance.SineDual); }
		}

		/// <summary>
		/// Gets the second output channel Sine Generator interface. Not accessible for Bandpass acquisition modes.
		/// </summary>
		public SineVarPhaseGenerator SineVarPhase
		{
			get { return new SineVarPhaseGenerator(this.Instance.SineVarPhase); }
		}

		#endregion
	}

	#endregion

}
