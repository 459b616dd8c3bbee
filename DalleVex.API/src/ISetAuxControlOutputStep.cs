#region UsedNamespaces
using System.CodeDom.Compiler;
using System.Collections;
using DalleVex.API.Attributes;
using PRINENO.DataRecording.API;
#endregion
namespace DalleVex.API
{
    #region Interface - ISetAuxControlOutputStep
    /// <summary>Interface that represents a sequence step that sets the AUX Control outputs.</summary>
	public interface ISetAuxControlOutputStep : ISequenceStep
	{	
        /// <summary>The amount of delay to introduce after this step.</summary>
		double Delay { get; set; }
		/// <summary>The message to display in the PropertyGrid and in the sequence when in Safe Mode.</summary>
		[ValueTestException("Must be a valid message.", GetOrSet.Get, typeof(ObjectProvided))]
		string Message { get; set; }
		/// <summary>Gets a value indicating what state the AUX control output pin should be in.</summary>
		/// <param name="pin">The AUX control output pin to use.</param>
		/// <returns>The state of the AUX control pin.</returns>
		[TestIndividually(Gets.LIMITS_ERR_ON_PIN, Gets.NONE)]
		[TestIndividually(Gets.NOT_TO_FAIL_ON_INVALID, Gets.NONE)]
		AuxControlState GetPinState(int pin);
		/// <summary>Sets the AUX control output pin to a high or low value.</summary>
		/// <param name="pin">The AUX control output pin to use.</param>
		/// <param name="pinState">Whether or not to use low or high</param>
		[TestIndividually(Sets.LIMITS_ERR_ON_PIN, Sets.NONE)]
		[TestIndividually(Sets.NOT_TO_FAIL_ON_INVALID, Sets.NONE)]
		void SetPinState(int pin, AuxControlState pinState);
		/// <summary>The 8-bit representation of the AUX control output value.</summary>
		byte ByteValue { get; set; }
		/// <summary>Sets whether or not this step is enabled.</summary>
		bool Enabled { get; set; }
	}
	#endregion
	#region Interface - ISetAuxControlOutputStepCollection
	/// <summary>Interface that represents a collection of Set Aux Control output steps.</summary>
	[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface ISetAuxControlOutputStepCollection : IEnumerable
	{
		/// <summary>The number of items in the SetAuxControlOutput Steps collection.</summary>
		int Count { get; }
		/// <summary>Gets a Set Aux Control Output Step based on its zero-based index in the SetAuxControlOutput Steps collection.</summary>
		/// <param name="index">Zero-based index of the SetAuxControlOutput Step to retrieve.</param>
		/// <value>An ISetAuxControlOutputStep interface.</value>
		ISetAuxControlOutputStep this[int index] { get; }
        /// <summary>Adds an item to the SetAuxControlOutput Steps collection.</summary>
		/// <returns>An interface that represents the newly added step.</returns>
		ISetAuxControlOutputStep Add();
	}
	#endregion
}
