/*
 * Adapts the prompt settings of a CompareBitstreamContext to IMeasurementPromptEditorSettings. A
 * prompt editor reads the current values through the properties and turns its edited values back
 * into statebase changes through GenerateChanges. The message comes from the context itself, while
 * the other values come from its Settings object, and this prompt has no pass or fail labels.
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
    /// Implements a settings editor used to edit meassurement dialog settings for the CompareBitstream measurement.
    /// </summary>
    internal class CompareBitstreamMeasurementPromptEditorSettings : IMeasurementPromptEditorSettings
    {
        /// <summary>
        /// Holds the context whose statevars every property reads and every generated change
        /// targets; the properties read the values again on each access instead of caching them.
        /// </summary>
        private readonly CompareBitstreamContext _context;

        public CompareBitstreamMeasurementPromptEditorSettings(CompareBitstreamContext context)
        {
            _context = context;
        }

        #region IMeasurementPromptEditorSettings Members

        public string Title =>
            Resources.CompareBitstreamPromptTitle;

        public string Message =>
            _context.PromptMessage.Value;

        public bool ShowCancel =>
            _context.Settings.PromptDisplayCancel.Value;

        /// <summary>
        /// Fixed to false, with empty labels below, so the editor shows no pass or fail label
        /// fields for this prompt.
        /// </summary>
        public bool ShowPassFailLabels =>
            false;

        public string PassLabel =>
            string.Empty;

        public string FailLabel =>
            string.Empty;

        public bool TimeoutEnabled =>
            _context.Settings.PromptTimeoutEnabled.Value;

        public double Timeout =>
            _context.Settings.PromptTimeoutSeconds.Value;

        public bool PlayAlertSound =>
            _context.Settings.PromptPlayAlertSound.Value;

        /// <summary>
        /// The stored icon value is converted to a MessageBoxIcon on each read; GenerateChanges
        /// converts the other way with ToTelviRix.
        /// </summary>
        public MessageBoxIcon Icon =>
            _context.Settings.PromptIcon.Value.ToIcon();

        public BlobHandle ImageHandle =>
            _context.Settings.PromptImageHandle.Value;

        /// <summary>
        /// Returns the image statevar itself rather than its value, so a caller can read or write
        /// the image handle through it.
        /// </summary>
        public ICustomKind_ReadWrite<BlobHandle> ImageHandleVar => _context.Settings.PromptImageHandle;

        /// <summary>
        /// Builds one ScalarChange for each setting whose edited value differs from the stored one,
        /// in the order message, cancel, icon, timeout enabled, timeout seconds, alert sound; if
        /// nothing differs, the returned list is empty.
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
            // The message is compared through Utility.HasRichTextChanged with the given font
            // rather than by plain string comparison.
            if (Utility.HasRichTextChanged(_context.PromptMessage.Value, newRtf, font))
                changes.Add(new ScalarChange(_context.PromptMessage, newRtf));
            if (showCancel != _context.Settings.PromptDisplayCancel.Value)
                changes.Add(new ScalarChange(_context.Settings.PromptDisplayCancel, showCancel));

            // Icons are compared as MessageBoxIcon and stored back through ToTelviRix.
            var iconCorrect = _context.Settings.PromptIcon.Value.ToIcon() == newIcon;
            if (!iconCorrect) changes.Add(new ScalarChange(_context.Settings.PromptIcon, newIcon.ToTelviRix()));
            if (_context.Settings.PromptTimeoutEnabled.Value != timeoutEnabled)
                changes.Add(new ScalarChange(_context.Settings.PromptTimeoutEnabled, timeoutEnabled));
            // Seconds use exact double comparison: stored 30 and edited 30 give no change, while
            // edited 45 gives one ScalarChange carrying 45.
            if (_context.Settings.PromptTimeoutSeconds.Value != timeout)
                changes.Add(new ScalarChange(_context.Settings.PromptTimeoutSeconds, timeout));
            if (_context.Settings.PromptPlayAlertSound.Value != playAlertSound)
                changes.Add(new ScalarChange(_context.Settings.PromptPlayAlertSound, playAlertSound));
            return changes;
        }

        #endregion
    }
}
