#region UsedNamespaces
using System.CodeDom.Compiler;
using System.Collections;
using DalleVex.API.Attributes;
#endregion
namespace DalleVex.API
{
    #region Interface - ISetHeadphoneAmpOutputStep
    /// <summary>Interface that represents a sequence step that sets the headphone amplifier output.</summary>
    public interface ISetHeadphoneAmpOutputStep : ISequenceStep
    {
        /// <summary>Sets whether this step is enabled.</summary>
        bool Enabled { get; set; }
        /// <summary>Sets the headphone amplifier output.</summary>
        HeadphoneAmplifierOutput Output { get; set; }
        /// <summary>Sets the headphone amplifier impedance sense channel.</summary>
        AmplifierSenseChannel ImpedanceSenseChannel { get; set; }
    }
    #endregion
    #region Interface - ISetHeadphoneAmpOutputStepCollection
    /// <summary>Interface that represents a collection of SetHeadphoneAmpOutput objects.</summary>
	[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface ISetHeadphoneAmpOutputStepCollection : IEnumerable
	{
        /// <summary>Gets the number of Headphone Amp objects in the collection.</summary>
		int Count { get; }
        /// <summary>Gets an interface which represents the SetHeadphoneAmpOutput object at the specified index.</summary>
        /// <param name="index">The index of the SetHeadphoneAmpOutput object to retrieve.</param>
		ISetHeadphoneAmpOutputStep this[int index] { get; }
        /// <summary>Adds a SetHeadphoneAmpOutput object to the collection and returns an interface which represents the newly added step.</summary>
		ISetHeadphoneAmpOutputStep Add();
	}
	#endregion
}
