using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// Collection of user evaluation of result step.
    /// </summary>
    [GeneratedCode("APICodeGenerator", "1.0.0.0")]
    public interface IUserEvaluationOfResultStepCollection : IEnumerable
    {
        /// <summary>
        /// Number of steps in the collection.
        /// </summary>
        int Count
        {
            get;
        }

        /// <summary>
        /// Gets the step at the specified index.
        /// </summary>
        /// <param name="index">Index of the step.</param>
        IUserEvaluationOfResultStep this[int index]
        {
            get;
        }

        /// <summary>
        /// Adds a new step to the collection.
        /// </summary>
        /// <returns>The added step.</returns>
        IUserEvaluationOfResultStep Add();
    }
}
