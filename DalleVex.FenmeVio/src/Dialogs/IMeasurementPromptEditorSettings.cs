/*
 * A contract for the settings a measurement prompt editor shows: title, message, cancel and
 * pass/fail label choices, timeout, alert sound, icon and image. The image is available both as a
 * handle and as a read-write variable. GenerateChanges takes the edited values and returns the
 * StatebaseChange items for them.
 */
using DalleVex.API;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Core;
using System.Collections.Generic;
using System.Windows.Forms;
using Om = DalleVex.Om;
using SBS = DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.Dialogs
{
    internal interface IMeasurementPromptEditorSettings
    {
        string Title { get; }
        string Message { get; }
        bool ShowCancel { get; }
        bool ShowPassFailLabels { get; }
        string PassLabel { get; }
        string FailLabel { get; }
        bool TimeoutEnabled { get; }
        double Timeout { get; }
        bool PlayAlertSound { get; }
        System.Windows.Forms.MessageBoxIcon Icon { get; }
        BlobHandle ImageHandle { get; }
        Om.Common.ICustomKind_ReadWrite<BlobHandle> ImageHandleVar { get; }

        /// <summary>
        /// Takes the edited counterparts of the properties above, with the message as RTF, plus a
        /// font. ShowPassFailLabels and the image have no parameter here.
        /// </summary>
        IEnumerable<SBS.StatebaseChange> GenerateChanges(string newRtf, bool showCancel, string passLabel, string failLabel, System.Windows.Forms.MessageBoxIcon newIcon, bool timeoutEnabled, double timeout, bool playAlertSound, System.Drawing.Font font);
    }
}
