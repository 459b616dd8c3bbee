#region UsedNamespaces
using System.CodeDom.Compiler;
using System.Collections;
using DalleVex.API.Attributes;
using PRINENO.DataRecording.API;
#endregion
namespace DalleVex.API
{
    #region Interface - ISetDcxDcvOutputStep
    /// <summary>Interface that represents a sequence step that sets the DCX DCV output.</summary>
	public interface ISetDcxDcvOutputStep : ISequenceStep
	{
        /// <summary>The amount of delay to introduce after this step.</summary>
		double Delay { get; set; }
		/// <summary>The message to display in the PropertyGrid and in the sequence when in Safe Mode.</summary>
		[ValueTestException("Must be a valid message.", GetOrSet.Get, typeof(ObjectProvided))]
        string Message { get; set; }
        /// <summary>Sets the DCX DCV Channel to use.</summary>
        DcxDcvChannel Port { get; set; }
        /// <summary>Set the DCV voltage level.</summary>
        double Level { get; set; }
        /// <summary>Gets or set the voltage state of the DCV channel.</summary>
        bool VoltState { get; set; }
		/// <summary>Sets whether or not this step is enabled.</summary>
		bool Enabled { get; set; }
	}
	#endregion
	#region Interface - ISetDcxDcvOutputStepCollection
	/// <summary>Interface that represents a collection of Set Dcx Dcv output steps.</summary>
	[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface ISetDcxDcvOutputStepCollection : IEnumerable
	{
		/// <summary>The number of items in the SetDcxDcvOutput Steps collection.</summary>
		int Count { get; }
		/// <summary>Gets a Set Dcx DCV Output Step based on its zero-based index in the SetDcxDcvOutput Steps collection.</summary>
		/// <param name="index">Zero-based index of the SetDcxDcvOutput Step to retrieve.</param>
		/// <value>An ISetDcxDcvOutputStep interface.</value>
		ISetDcxDcvOutputStep this[int index] { get; }
        /// <summary>Adds an item to the SetDcxDcvOutput Steps collection.</summary>
		/// <returns>An interface that represents the newly added step.</returns>
		ISetDcxDcvOutputStep Add();
	}
	#endregion
}
