using DalleVex.API.Attributes;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DalleVex.API
{
    /// <summary>
    ///  The base class interface to the IPromptStep and IBinaryPromptStep
    ///  interfaces.
    /// </summary>
    public interface IPromptStepBase : IMessageStepBase
    {
        /// <summary>
        /// Enables audible alerts instructing the operator that the test stand is pausing and waiting for them.
        /// if false, there is no alert sound.   This sound is a configurable setting in the FenmeVio software.
        /// </summary>
        bool PlayAlertSound { get; set; }

        /// <summary>
        /// Controls whether the timeout on the prompt dialog occurs. True sets the time-out specified below. 
        /// False means there is no timeout.
        /// </summary>
        bool TimeoutEnabled { get; set; }
        /// <summary>
        /// Controls how long the prompt dialog is displayed before timing out.
        /// </summary>
        double TimeoutInSeconds { get; set; }

        /// <summary>
        /// Controls whether the prompt dialog displays an icon and what
        /// icon is displayed.
        /// </summary>
        MessageBoxIcon Icon { get; set; }

    }

}
