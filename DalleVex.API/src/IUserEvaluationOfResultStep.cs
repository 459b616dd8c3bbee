using System;
using System.Linq;

namespace DalleVex.API
{
    /// <summary>
    /// User evaluation of result step in sequence. Inherits from <see cref="ISequenceStep"/>, <see cref="IMessageStepBase"/>, and <see cref="IPromptStepBase"/>.
    /// </summary>
    public interface IUserEvaluationOfResultStep : ISequenceStep, IMessageStepBase, IPromptStepBase
    {
        /// <summary>
        /// Result name to evaluate.
        /// </summary>
        string ResultName
        {
            get;
            // Valid names are listed in ResultNames.
            set;           
        }        
       
        /// <summary>
        /// Array of available result to choose from.
        /// </summary>
        string[] ResultNames
        {
            // The valid choices for ResultName.
            get;                                    
        }

        /// <summary>
        /// User pass-fail status.
        /// </summary>
        bool UserPassed
        {
            // Read-only: set by the user's answer, not by code.
            get;
        }               
    }
}
