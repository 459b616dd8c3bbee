#region UsedNamespaces
using System.CodeDom.Compiler;
using System.Collections;
using DalleVex.API.Attributes;
using PRINENO.DataRecording.API;
#endregion
namespace DalleVex.API
{
    #region Interface - ISetDcxControlOutputStep
    /// <summary>Interface that represents a sequence step that sets the DCX configurable digital output lines.</summary>
	public interface ISetDcxControlOutputStep : ISequenceStep
	{
        /// <summary>The amount of delay to introduce after this step.</summary>
		double Delay { get; set; }
		/// <summary>The message to display in the PropertyGrid and in the sequence when in Safe Mode.</summary>
		[ValueTestException("Must be a valid message.", GetOrSet.Get, typeof(ObjectProvided))]
		string Message { get; set; }
        /// <summary>Sets the DCX port to use.</summary>
        DcxPort Port { get; set; }
		/// <summary>Gets a value indicating what state the Aux control output pin should be in.</summary>
		/// <param name="pin">The DCX control output pin to use.</param>
		/// <returns>The state of the DCX control pin.</returns>
		[TestIndividually(Gets.LIMITS_ERR_ON_PIN, Gets.NONE)]
		[TestIndividually(Gets.NOT_TO_FAIL_ON_INVALID, Gets.NONE)]
		AuxControlState GetPinState(int pin);
		/// <summary>Sets the DCX control output pin to a high or low value.</summary>
		/// <param name="pin">The DCX control output pin to use.</param>
		/// <param name="pinState">Whether or not to use low or high</param>
		[TestIndividually(Sets.LIMITS_ERR_ON_PIN, Sets.NONE)]
		[TestIndividually(Sets.NOT_TO_FAIL_ON_INVALID, Sets.NONE)]
		void SetPinState(int pin, AuxControlState pinState);
		/// <summary>Sets whether or not this step is enabled.</summary>
		bool Enabled { get; set; }
	}
	#endregion
	#region Interface - ISetDcxControlOutputStepCollection
	/// <summary>Interface that represents a collection of Set DCX Control output steps.</summary>
	[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface ISetDcxControlOutputStepCollection : IEnumerable
	{
		/// <summary>The number of items in the SetDcxControlOutput Steps collection.</summary>
		int Count { get; }
		/// <summary>Gets a Set DCX Control Output Step based on its zero-based index in the SetDcxControlOutput Steps collection.</summary>
		/// <param name="index">Zero-based index of the SetDcxControlOutput Step to retrieve.</param>
		/// <value>An ISetDcxControlOutputStep interface.</value>
		ISetDcxControlOutputStep this[int index] { get; }
        /// <summary>Adds an item to the SetDcxControlOutput Steps collection.</summary>
		/// <returns>An interface that represents the newly added step.</returns>
		ISetDcxControlOutputStep Add();
	}
	#endregion
}
