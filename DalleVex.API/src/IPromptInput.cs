using DalleVex.API.Attributes;
using System;
using System.Linq;

namespace DalleVex.API
{
     /// <summary>
    /// All settings sent to the prompt dialog except those deprecated inputs of earlier versions
    /// are defined in the collection, whose default returned is empty and is appended to by the user
    /// as necessary by the Add() command surface. The name of the text entry fields provided by the user 
    /// are numbered from 1-10.
    /// </summary>
public interface IPromptInput
    {
        /// <summary>
        /// This is the label presented to the user. By default, it is the variable name label if one
        /// is not specified in the <see cref="IPromptInputCollection.Add"/> method().  By default, it's the label. 
        /// You may change the label if the variable's name needs to remain hidden from the user.
        /// </summary>
        string Label { get; set; }

        /// <summary>
        /// This controls the prompt to default to last time's text that the user entered. Set this property during
        /// setup, not before each Add() call. By default, this control is off.
        /// </summary>
        bool Persist { get; set; }

        /// <summary>
        /// This controls permission for the user to leave the field blank or not. By default, this control is off.
        /// </summary>
        Boolean Required { get; set; }

        /// <summary>
        /// This is the <see cref="IUserDefinedVariableSetting.Variable">variable setting</see>'s name that the value input will show up under.
        /// </summary>
        string VariableName { get; set; }

        /// <summary>
        /// This is the default response that is seen when the prompt shows, but 
        /// the user can edit it. Set this property separately from the Add() method prior to executing Add() for each prompt text box.
        /// </summary>
        string DefaultResponse { get; set; }
    }
}
