#region UsedNamespaces
using System.CodeDom.Compiler;
using System.Collections;
using DalleVex.API.Attributes;
#endregion
namespace DalleVex.API
{
    #region Interface - ISetTransducerInputStep
    /// <summary>Interface that represents a sequence step that sets the TMA-1 transducer input configuration.</summary>
	public interface ISetTransducerInputStep : ISequenceStep
	{
        /// <summary>Sets whether this step is enabled.</summary>
		bool Enabled { get; set; }
		/// <summary>Sets the mic1 input gain.</summary>
		TransducerMic1 Mic1 {get; set;} 
		/// <summary>Sets the mic2 input gain.</summary>
		TransducerMic2 Mic2 {get; set;} 
		/// <summary>Sets the current sense gain.</summary>
		CurrentSense CurrentSense {get; set;} 
        /// <summary>Sets whether 12V phantom power is on.</summary>
		bool PhantomPower {get; set;}       
        /// <summary>Sets whether 2.7mA CCP power is on.</summary>
		bool CcpPower {get; set;}           
	}
	#endregion
	#region Interface - ISetTransducerInputStepCollection
    /// <summary>Interface that represents a collection of SetTransducerInput objects.</summary>
	[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface ISetTransducerInputStepCollection : IEnumerable
	{
        /// <summary>Gets the number of TransducerInput objects in the collection.</summary>
		int Count { get; }
        /// <summary>Gets an interface which represents the SetTransducerInput object at the specified index.</summary>
        /// <param name="index">The index of the SetTransducerInput object to retrieve.</param>
		ISetTransducerInputStep this[int index] { get; }
        /// <summary>Adds a TransducerInput object to the collection and returns an interface which represents the newly added step.</summary>
		ISetTransducerInputStep Add();
	}
	#endregion 
}
