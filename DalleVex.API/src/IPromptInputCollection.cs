using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DalleVex.API
{
    /// <summary>
    /// The collection of user data entry properties.
    /// </summary>
    public interface IPromptInputCollection : IEnumerable
    {
        /// <summary>
        /// Returns the count of current user entry settings.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Returns a specific user entry setting given its index in the collection. The index range is 0 through (Count - 1).
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        IPromptInput this[int index] { get; }

        /// <summary>
        /// Adds a new text entry line to the prompt dialog, and the user data will be captured to the intended <see cref="IUserDefinedVariableSetting.Variable">variable</see>.  
        /// </summary>
        /// <param name="label">The label that the user sees, and if omitted, the user also sees the variable name by default</param>
        /// <param name="persist">Persistence is whether the default is the last response from the user</param>
        /// <param name="required">Requiring a response from the user</param>
        /// <param name="variableName">The name of the <see cref="IUserDefinedVariableSetting.Variable"/>. You may edit the variable name here directly, or set it prior to making this call on the <see cref="IPromptInput"/>. Please be careful in naming the variable and conflicts with other variable names so that you do not overwrite another user defined variable if they're intended 
        /// to be different things.</param>
        /// <returns></returns>
        IPromptInput Add(string label, bool persist = false, bool required = false, string variableName = null);

        /// <summary>
        /// Removes the prompt text box at the specified index 
        /// </summary>
        /// <param name="index"></param>
        void Remove(int index);

        /// <summary>
        /// Removes the specified Prompt Input from the List
        /// </summary>
        /// <param name="input"></param>
        void Remove(IPromptInput input);

        /// <summary>
        /// Moves the prompt input at one index to another index
        /// </summary>
        /// <param name="fromIndex"></param>
        /// <param name="toIndex"></param>
        void Move(int fromIndex, int toIndex);

        /// <summary>
        /// Lists the names of the user defined variables that are part
        /// of the prompt input list.
        /// </summary>

        string[] VariableNames { get; }
    }
}
