#region UsedNamespaces
using System.CodeDom.Compiler;
using System.Collections;
using DalleVex.API.Attributes;
#endregion
namespace DalleVex.API
{
    #region Interface - ISetTransducerOutputStep
    /// <summary>Interface that represents a sequence step that sets the TMA-1 transducer output configuration.</summary>
	public interface ISetTransducerOutputStep : ISequenceStep
	{
        /// <summary>Sets whether this step is enabled.</summary>
		bool Enabled { get; set; }
        /// <summary>Sets whether TMA-1 amplifier1 is on.</summary>
		bool Amplifier1 { get; set; }         
        /// <summary>Sets whether TMA-1 amplifier2 is on.</summary>
		bool Amplifier2 { get; set; }           
	}
	#endregion
	#region Interface - ISetTransducerOutputStepCollection
    /// <summary>Interface that represents a collection of SetTransducerOutput objects.</summary>
	[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface ISetTransducerOutputStepCollection : IEnumerable
	{
        /// <summary>Gets the number of TransducerOutput objects in the collection.</summary>
		int Count { get; }
        /// <summary>Gets an interface which represents the SetTransducerOutput object at the specified index.</summary>
        /// <param name="index">The index of the SetTransducerOutput object to retrieve.</param>
		ISetTransducerOutputStep this[int index] { get; }
        /// <summary>Adds a TransducerOutput object to the collection and returns an interface which represents the newly added step.</summary>
		ISetTransducerOutputStep Add();
	}
	#endregion 
}
