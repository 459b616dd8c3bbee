using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
namespace DalleVex.API
{
    /// <summary>
    /// A collection of <see cref="IRefreshDefinedResultsStep">refresh results step</see>s in a sequence. The collection also contains methods for creating new refresh results steps.
    /// </summary>
    [GeneratedCode("APICodeGenerator", "1.0.0.0")]
    public interface IRefreshDefinedResultsStepCollection : IEnumerable
    {
        /// <summary>
        /// How many refresh results steps are in the collection
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Gets a refresh results step from the collection specified by index
        /// </summary>
        /// <param name="index">Index of the step to retrieve</param>
        /// <returns>The step at the specified index</returns>
        IRefreshDefinedResultsStep this[int index] { get; }

    }
}
