/*
 * A read-only contract for a prompt's configuration: its buttons, name, message, timeout (an
 * enabled flag plus seconds), icon, alert sound and image handle. It also carries flags for
 * editing generator settings, responding to aux control, and prompting for user input.
 */
using DalleVex.API;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Core;
using System.Collections.Generic;

namespace DalleVex.FenmeVio.Dialogs
{
    internal interface IPromptSettings
    {
        IEnumerable<PromptButtonInfo> ButtonInfo { get; }
        string Name { get; }
        string Message { get; }
        bool TimeoutEnabled { get; }
        double TimeoutSeconds { get; }
        MessageBoxIcon Icon { get; }
        bool PlayAlertSound { get; }
        BlobHandle PromptImageHandle { get; }
        bool AllowEditGeneratorSettings { get; }
        bool RespondsToAuxControl { get; }
        bool PromptForUserInput { get; }
    }
}
