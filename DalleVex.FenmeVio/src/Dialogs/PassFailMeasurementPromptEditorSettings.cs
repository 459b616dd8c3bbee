/*
 * Adapts the prompt settings of a PassFailContext to IMeasurementPromptEditorSettings. The
 * properties read the current values from the context's Settings, and GenerateChanges compares the
 * editor's results with them and returns statebase changes only for the values that differ.
 * ShowPassFailLabels is always true, so the pass and fail labels are editable. Their changes are
 * built by PassFailMeasurementPromptDialog.AddButtonLabelChange, while every other setting is
 * compared directly.
 */
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Common.Controls;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Implements a settings editor used to edit meassurement dialog settings for the PassFail measurement.
    /// </summary>
    internal class PassFailMeasurementPromptEditorSettings : IMeasurementPromptEditorSettings
    {
        /// <summary>
        /// Holds the context whose Settings every property reads and every generated change
        /// targets; values are read again on each access.
        /// </summary>
        private readonly PassFailContext _context;

        /// <summary>
        /// Initializes a new instance of the <see cref="PassFailMeasurementPromptEditorSettings"/> class.
        /// </summary>
        /// <param name="context">Context where the settings resides.</param>
        public PassFailMeasurementPromptEditorSettings(PassFailContext context)
        {
            _context = context;
        }

        #region IMeasurementPromptEditorSettings Members

        public string Title
        {
            get { return Resources.PassFailPromptTitle; }
        }

        public string Message
        {
            get { return _context.Settings.Message.Value; }
        }

        public bool ShowCancel
        {
            get { return _context.Settings.DisplayCancel.Value; }
        }

        /// <summary>
        /// Always true, so the editor offers the label fields backed by PassLabel and FailLabel
        /// below.
        /// </summary>
        public bool ShowPassFailLabels
        {
            get { return true; }
        }

        public string PassLabel
        {
            get { return _context.Settings.PassLabel.Value; }
        }

        public string FailLabel
        {
            get { return _context.Settings.FailLabel.Value; }
        }

        public bool TimeoutEnabled
        {
            get { return _context.Settings.TimeoutEnabled.Value; }
        }

        public double Timeout
        {
            get { return _context.Settings.TimeoutSeconds.Value; }
        }

        public bool PlayAlertSound
        {
            get { return _context.Settings.PlayAlertSound.Value; }
        }

        /// <summary>
        /// The stored icon value is converted to a MessageBoxIcon on each read; GenerateChanges
        /// stores new icons back through ToTelviRix.
        /// </summary>
        public MessageBoxIcon Icon
        {
            get { return _context.Settings.Icon.Value.ToIcon(); }
        }

        public BlobHandle ImageHandle
        {
            get { return _context.Settings.ImageHandle.Value; }
        }

        /// <summary>
        /// Returns the image statevar itself rather than its value, so a caller can read or write
        /// the image handle through it.
        /// </summary>
        public ICustomKind_ReadWrite<BlobHandle> ImageHandleVar => _context.Settings.ImageHandle;

        /// <summary>
        /// Compares each edited value with the stored one and returns the differences in the order
        /// message, cancel, pass label, fail label, icon, timeout enabled, timeout seconds, alert
        /// sound; when nothing differs the list is empty.
        /// </summary>
        public IEnumerable<StatebaseChange> GenerateChanges(
            string newRtf,
            bool showCancel,
            string passLabel,
            string failLabel,
            MessageBoxIcon newIcon,
            bool timeoutEnabled,
            double timeout,
            bool playAlertSound,
            Font font)
        {
            var changes = new List<StatebaseChange>();
            // Settings is read once into a local, so every comparison and change in this method
            // uses the same settings object.
            var settings = _context.Settings;
            // The message is compared through Utility.HasRichTextChanged with the given font
            // rather than by plain string comparison.
            if (Utility.HasRichTextChanged(settings.Message.Value, newRtf, font))
                changes.Add(new ScalarChange(settings.Message, newRtf));
            if (showCancel != settings.DisplayCancel.Value)
                changes.Add(new ScalarChange(settings.DisplayCancel, showCancel));
            // The stored label statevar, the edited text, the default button text from
            // UserModelResources and the shared list are handed to the helper, which appends any
            // label change to that list between the cancel and icon changes.
            PassFailMeasurementPromptDialog.AddButtonLabelChange(
                settings.PassLabel,
                passLabel,
                UserModelResources.ButtonPass,
                changes);
            PassFailMeasurementPromptDialog.AddButtonLabelChange(
                settings.FailLabel,
                failLabel,
                UserModelResources.ButtonFail,
                changes);
            // Icons are compared as MessageBoxIcon, so two stored values that map to the same icon
            // produce no change. A new icon is stored back through ToTelviRix.
            var iconCorrect = settings.Icon.Value.ToIcon() == newIcon;
            if (!iconCorrect)
                changes.Add(new ScalarChange(settings.Icon, newIcon.ToTelviRix()));
            if (settings.TimeoutEnabled.Value != timeoutEnabled)
                changes.Add(new ScalarChange(settings.TimeoutEnabled, timeoutEnabled));
            // Seconds use exact double comparison: stored 30 and edited 30 add nothing, while
            // edited 45 adds one ScalarChange carrying 45.
            if (settings.TimeoutSeconds.Value != timeout)
                changes.Add(new ScalarChange(settings.TimeoutSeconds, timeout));
            if (settings.PlayAlertSound.Value != playAlertSound)
                changes.Add(new ScalarChange(settings.PlayAlertSound, playAlertSound));
            return changes;
        }

        #endregion
    }
}
