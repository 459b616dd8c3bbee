using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	/// <summary>
	/// Represents a SineDual Generator used in a SineDual measurement.
	///
	/// To get an instance of this class, use DalleVex.API3.Sequence.Measurements[index].Generator
	/// where 'index' represents the Measurement index number, or call DalleVex.API3.Measurement.Generator
	/// if a measurement is already being run.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class SineDualGenerator
	{
		public DoubleSetting FrequencyB { get { return new DoubleSetting(Instance.FrequencyB); } }
		
		/// <summary>
		/// Forwarded without validation; the wrapped generator decides how Split applies.
		/// </summary>
		public bool Split { get { return Instance.Split; } set { Instance.Split = value; } }
		
		public DoubleSetting Frequency1ToFrequency2AmplitudeRatio { get { return new DoubleSetting(Instance.Frequency1ToFrequency2AmplitudeRatio); } }

		/// <summary>
		/// Channel assignment is per output channel; reads and writes go straight to the wrapped
		/// generator.
		/// </summary>
		public OutputChannelAssignment GetOutputChannelAssignment(OutputChannelIndex ch) { return (OutputChannelAssignment)Instance.GetOutputChannelAssignment((DalleVex.API.OutputChannelIndex)ch); }

		public void SetOutputChannelAssignment(OutputChannelIndex ch, OutputChannelAssignment assignment) { Instance.SetOutputChannelAssignment((DalleVex.API.OutputChannelIndex)ch, (DalleVex.API.OutputChannelAssignment)assignment); }

		/// <summary>
		/// Resets every channel at once from a single OutputChannelAssignments value, replacing any
		/// per-channel assignments made above.
		/// </summary>
		public void ResetChannelAssignments(OutputChannelAssignments setting) { Instance.ResetChannelAssignments((DalleVex.API.OutputChannelAssignments)setting); }

		/// <summary>
		/// Set once in the constructor; all members delegate to it.
		/// </summary>
		internal DalleVex.API.ISineDualGenerator Instance { get; }
		internal SineDualGenerator(DalleVex.API.ISineDualGenerator instance) { Instance = instance; }
	}
}
