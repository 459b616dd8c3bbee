#region UsedNamespaces
using System.CodeDom.Compiler;
using System.Collections;
using DalleVex.API.Attributes;
#endregion
namespace DalleVex.API
{
    #region Interface - ISetVddOutputStep
    /// <summary>Interface that represents a sequence step that sets the VDD module.</summary>
	public interface ISetVddOutputStep : ISequenceStep
	{
        /// <summary>Sets whether this step is enabled.</summary>
		bool Enabled { get; set; }
        /// <summary>Sets the VDD.</summary>
		bool VddOn { get; set; }
        /// <summary>Sets the VDD level.</summary>
		double VddLevel { get; set; }
        /// <summary>Sets the VDD module.</summary>
		PdmVddSelection Module { get; set; }
	}
	#endregion
	#region Interface - ISetVddOutputStepCollection
    /// <summary>Interface that represents a collection of SetVddOutput objects.</summary>
	[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface ISetVddOutputStepCollection : IEnumerable
	{
        /// <summary>Gets the number of VddOutput objects in the collection.</summary>
		int Count { get; }
        /// <summary>Gets an interface which represents the SetVddOutput object at the specified index.</summary>
        /// <param name="index">The index of the SetVddOutputStep object to retrieve.</param>
		ISetVddOutputStep this[int index] { get; }
        /// <summary>Adds a VddOutput object to the collection and returns an interface which represents the newly added step.</summary>
		ISetVddOutputStep Add();
	}
	#endregion 
}
