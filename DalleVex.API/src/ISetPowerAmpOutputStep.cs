#region UsedNamespaces
using System.CodeDom.Compiler;
using System.Collections;
using DalleVex.API.Attributes;
#endregion
namespace DalleVex.API
{
    #region Interface - ISetPowerAmpOutputStep
    /// <summary>Interface that represents a sequence step that sets the power amplifier output.</summary>
    public interface ISetPowerAmpOutputStep : ISequenceStep
    {
        /// <summary>Sets whether this step is enabled.</summary>
        bool Enabled { get; set; }
        /// <summary>Sets the power amplifier output.</summary>
        PowerAmplifierOutput Output { get; set; }
    }
    #endregion
    #region Interface - ISetPowerAmpOutputStepCollection
    /// <summary>Interface that represents a collection of SetPowerAmpOutput objects.</summary>
	[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface ISetPowerAmpOutputStepCollection : IEnumerable
	{
        /// <summary>Gets the number of Power Amp objects in the collection.</summary>
		int Count { get; }
        /// <summary>Gets an interface which represents the SetPowerAmpOutput object at the specified index.</summary>
        /// <param name="index">The index of the SetPowerAmpOutput object to retrieve.</param>
		ISetPowerAmpOutputStep this[int index] { get; }
        /// <summary>Adds a SetPowerAmpOutput object to the collection and returns an interface which represents the newly added step.</summary>
		ISetPowerAmpOutputStep Add();
	}
	#endregion 
}
