using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <summary>
    /// Interface for stopping sending a PDM control code step.
    /// </summary>
	public interface IStopSendingPdmControlCodeStep : ISequenceStep
	{
        /// <summary>
        /// Gets/sets whether this step is enabled.
        /// </summary>
		bool Enabled { get; set; }
	}

	#region Step Collection
	/// <summary>
    /// Interface for the stop sending PDM control code step collection.
    /// </summary>
	[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface IStopSendingPdmControlCodeStepCollection : System.Collections.IEnumerable {
        /// <summary>
        /// Gets the number of stop sending PDM control code generator step objects in the sequence.
        /// </summary>
		int Count { get; }

        /// <summary>
        /// Gets the IStopSendingPdmControlCodeStep object at the specified index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
		IStopSendingPdmControlCodeStep this[int index] { get; }

        /// <summary>
        /// Inserts a stop sending PDM control code step in the sequence.
        /// </summary>
		IStopSendingPdmControlCodeStep Add();
	}

	#endregion
}
