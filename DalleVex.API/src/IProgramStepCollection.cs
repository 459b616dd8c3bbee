using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DalleVex.API
{
    /// <summary>
    /// A collection of <see cref="IProgramStep">Program Steps</see> in a sequence. The collection also contains methods for creating new <see cref="IProgramStep">Program Steps</see>.
    /// </summary>
    [GeneratedCode("APICodeGenerator", "1.0.0.0")]
    public interface IProgramStepCollection : IEnumerable
    {
        /// <summary>
        /// How many program steps are in the collection
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Gets a program step from the collection specified by index
        /// </summary>
        /// <param name="index">Index of the program step to retrieve</param>
        /// <returns>The program step at the specified index</returns>
        IProgramStep this[int index] { get; }

        /// <summary>
        /// Creates a new program step and adds it to the collection
        /// </summary>
        /// <returns>The new program step</returns>
        IProgramStep Add();
    }
}
