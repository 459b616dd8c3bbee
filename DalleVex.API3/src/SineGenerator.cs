using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	/// <summary>
	/// Represents a Sine Generator used in a Sine measurement.
	///
	/// To get an instance of this class, use DalleVex.API3.Sequence.Measurements[index].Generator
	/// where 'index' represents the Measurement index number, or call DalleVex.API3.Measurement.Generator
	/// if a measurement is already being run.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class SineGenerator
	{
		/// <summary>
		/// A new DoubleSetting wrapper is returned on every read; all of them share the wrapped
		/// frequency.
		/// </summary>
		public DoubleSetting Frequency { get { return new DoubleSetting(Instance.Frequency); } }
		
		/// <summary>
		/// Forwarded directly; this wrapper keeps no local copy of the on state.
		/// </summary>
		public bool On { get { return Instance.On; } set { Instance.On = value; } }
		
		public AnalogSineGeneratorMode AnalogSineMode { get { return (AnalogSineGeneratorMode)Instance.AnalogSineMode; } set { Instance.AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; } }
		
		public bool PrecisionTune { get { return Instance.PrecisionTune; } set { Instance.PrecisionTune = value; } }
		
		public GeneratorLevels Levels { get { return new GeneratorLevels(Instance.Levels); } }

		public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) { Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled); }

		/// <summary>
		/// The int overload forwards a raw channel number with no range check here.
		/// </summary>
		public void SetChannelEnabled(int ch, bool enabled) { Instance.SetChannelEnabled(ch, enabled); }

		public bool GetChannelEnabled(OutputChannelIndex ch) { return Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch); }

		public bool GetChannelEnabled(int ch) { return Instance.GetChannelEnabled(ch); }

		/// <summary>
		/// Assigned once at construction and never replaced.
		/// </summary>
		internal DalleVex.API.ISineGenerator Instance { get; }
		internal SineGenerator(DalleVex.API.ISineGenerator instance) { Instance = instance; }
	}
}
