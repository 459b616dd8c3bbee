#region UsedNamespaces
using System.CodeDom.Compiler;
using System.Collections;
using DalleVex.API.Attributes;
#endregion
namespace DalleVex.API
{
    #region Interface - ISetSwitcherConfigurationStep
    /// <summary>Interface that represents a sequence step that sets the input/output switcher configuration.</summary>
	public interface ISetSwitcherConfigurationStep : ISequenceStep
	{
        /// <summary>Sets whether this step is enabled.</summary>
		bool Enabled { get; set; }
		/// <summary>Gets an interface to access the output switcher configuration settings.</summary>
		IOutputSwitcherConfigurationBaseCollection OutputSwitcherConfiguration { get; }
        /// <summary>Gets an interface to access the input switcher configuration settings.</summary>
		IInputSwitcherConfigurationBaseCollection InputSwitcherConfiguration { get; }
	}
	#endregion
	#region Interface - ISetSwitcherConfigurationStepCollection
    /// <summary>Interface that represents a collection of Set Switcher Configuration objects.</summary>
	[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface ISetSwitcherConfigurationStepCollection : IEnumerable
	{
        /// <summary>Gets the number of objects in the collection.</summary>
		int Count { get; }
        /// <summary>Gets an interface which represents the SetSwitcherConfiguration object at the specified index.</summary>
        /// <param name="index">The index of the SetSwitcherConfiguration object to retrieve.</param>
		ISetSwitcherConfigurationStep this[int index] { get; }
        /// <summary>Adds a SetSwitcher Configuration object to the collection and returns an interface which represents the newly added step.</summary>
		ISetSwitcherConfigurationStep Add();
	}
	#endregion
}
