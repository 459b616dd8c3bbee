using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	/// <summary>
	/// Represents a SineVarPhase Generator used in a SineVarPhase measurement.
	///
	/// To get an instance of this class, use DalleVex.API3.Sequence.Measurements[index].Generator
	/// where 'index' represents the Measurement index number, or call DalleVex.API3.Measurement.Generator
	/// if a measurement is already being run.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class SineVarPhaseGenerator
	{
		/// <summary>
		/// Wrapped anew on each read over the same underlying phase setting.
		/// </summary>
		public DoubleSetting PhaseB { get { return new DoubleSetting(Instance.PhaseB); } }

		/// <summary>
		/// Assignments are held per output channel by the wrapped generator.
		/// </summary>
		public OutputChannelAssignment GetOutputChannelAssignment(OutputChannelIndex ch) { return (OutputChannelAssignment)Instance.GetOutputChannelAssignment((DalleVex.API.OutputChannelIndex)ch); }

		public void SetOutputChannelAssignment(OutputChannelIndex ch, OutputChannelAssignment assignment) { Instance.SetOutputChannelAssignment((DalleVex.API.OutputChannelIndex)ch, (DalleVex.API.OutputChannelAssignment)assignment); }

		/// <summary>
		/// Replaces all per-channel assignments in one call.
		/// </summary>
		public void ResetChannelAssignments(OutputChannelAssignments setting) { Instance.ResetChannelAssignments((DalleVex.API.OutputChannelAssignments)setting); }

		/// <summary>
		/// Set once in the constructor.
		/// </summary>
		internal DalleVex.API.ISineVarPhaseGenerator Instance { get; }
		internal SineVarPhaseGenerator(DalleVex.API.ISineVarPhaseGenerator instance) { Instance = instance; }
	}
}
