/*
 * Exposes a generator's output channel assignments to COM clients through a held
 * IGeneratorChannelAssignments from DalleVex.API. Enum arguments and results are converted between
 * this namespace and DalleVex.API by cast.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3 {
	/// <summary>
	/// COM-visible wrapper over IGeneratorChannelAssignments; each call forwards directly with no
	/// checks of its own.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class GeneratorChannelAssignments {
		internal IGeneratorChannelAssignments Instance { get; }
		/// <summary>
		/// Construction is internal, so COM clients get instances only from code inside this
		/// assembly.
		/// </summary>
		internal GeneratorChannelAssignments(IGeneratorChannelAssignments instance) => Instance = instance;

		/// <summary>
		/// The casts map enum members by their underlying number, not by name, so each local enum
		/// must keep the same numbering as its DalleVex.API counterpart.
		/// </summary>
		public OutputChannelAssignment GetOutputChannelAssignment(OutputChannelIndex ch) => (OutputChannelAssignment)Instance.GetOutputChannelAssignment((DalleVex.API.OutputChannelIndex)ch);
		public void SetOutputChannelAssignment(OutputChannelIndex ch, OutputChannelAssignment assignment) => Instance.SetOutputChannelAssignment((DalleVex.API.OutputChannelIndex)ch, (DalleVex.API.OutputChannelAssignment)assignment);
		public void ResetChannelAssignments(OutputChannelAssignments setting) => Instance.ResetChannelAssignments((DalleVex.API.OutputChannelAssignments)setting);
	}
}
