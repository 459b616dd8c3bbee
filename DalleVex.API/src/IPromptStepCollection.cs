using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DalleVex.API
{
    /// <summary>
    /// A collection of <see cref="IPromptStep">Prompt Steps</see> in a sequence. The collection also contains methods for creating new <see cref="IPromptStep">Prompt Steps</see>.
    /// </summary>
    [GeneratedCode("APICodeGenerator", "1.0.0.0")]
    public interface IPromptStepCollection : IEnumerable
    {
        /// <summary>
        /// How many prompt steps are in the collection
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Gets a prompt step from the collection specified by index
        /// </summary>
        /// <param name="index">Index of the prompt step to retrieve</param>
        /// <returns>The prompt step at the specified index</returns>
        IPromptStep this[int index] { get; }

        /// <summary>
        /// Creates a new prompt step and adds it to the collection
        /// </summary>
        /// <returns>The new prompt step</returns>
        IPromptStep Add();
    }
}
