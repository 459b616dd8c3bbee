/*
 * Builds the prompt settings for a pass/fail measurement. The constructor reads the context's
 * settings and the sequencer's properties once and creates three buttons: pass answers Yes, fail
 * answers No, and cancel answers Cancel. Each button shows its configured label, or a resource
 * string when that label is empty, and carries its sequencer aux control only when that control is
 * enabled. The other properties read the context settings or the sequencer properties each time
 * they are read, so they follow later changes while the button list does not.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalleVex.Components;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.API;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Core;
namespace DalleVex.FenmeVio.Dialogs
{
    internal class PassFailMeasurementSettings : IPromptSettings
    {
        private readonly PassFailContext _context;
        /// <summary>
        /// Holds the buttons in pass, fail, cancel order, and ButtonInfo yields them in that same
        /// order.
        /// </summary>
        private readonly List<PromptButtonInfo> _buttons;

        public PassFailMeasurementSettings(PassFailContext context)
        {
            _context = context;
            var settings = context.Settings;

            _buttons = new List<PromptButtonInfo>();

            var sequencer = OmManager.Instance.Statebase.Sequencer;
            var sequencerProperties = sequencer.SequenceProperties;

            // For example, an empty PassLabel gives UserModelResources.ButtonPass as the text, and
            // a disabled AuxControlForOkPass leaves AuxControl null.
            _buttons.Add(new PromptButtonInfo
            {
                Text = String.IsNullOrEmpty(settings.PassLabel.Value) ? UserModelResources.ButtonPass : settings.PassLabel.Value,
                ImageIndex = ImageDescriptor.ImPassSmall,
                DialogResult = System.Windows.Forms.DialogResult.Yes,
                AuxControl = sequencerProperties.AuxControlForOkPass.Enabled.Value ? sequencerProperties.AuxControlForOkPass : null,
                ShowOnPrompt = true
            });

            _buttons.Add(new PromptButtonInfo
            {
                Text = String.IsNullOrEmpty(settings.FailLabel.Value) ? UserModelResources.ButtonFail : settings.FailLabel.Value,
                ImageIndex = ImageDescriptor.ImFailSmall,
                DialogResult = System.Windows.Forms.DialogResult.No,
                AuxControl = sequencerProperties.AuxControlForFailIgnore.Enabled.Value ? sequencerProperties.AuxControlForFailIgnore : null,
                ShowOnPrompt = true
            });

            // Cancel has no ImageIndex. It stays in the list even when DisplayCancel is false;
            // ShowOnPrompt then only hides it on the prompt.
            _buttons.Add(new PromptButtonInfo
            {
                Text = DalleVex.FenmeVio.Properties.Resources.ButtonCancel,
                DialogResult = System.Windows.Forms.DialogResult.Cancel,
                AuxControl = sequencerProperties.AuxControlForCancelAbort.Enabled.Value ? sequencerProperties.AuxControlForCancelAbort : null,
                ShowOnPrompt = settings.DisplayCancel.Value
            });
        }

        #region IPromptSettings Members

        public IEnumerable<PromptButtonInfo> ButtonInfo
        {
            get { return _buttons; }
        }

        public string Name
        {
            // The name comes from the context viewed as a MeasurementContextKind, not from the
            // pass/fail settings.
            get { return ((MeasurementContextKind)_context).Name.Value; }
        }

        public string Message
        {
            get { return _context.Settings.Message.Value; }
        }

        public bool TimeoutEnabled
        {
            get { return _context.Settings.TimeoutEnabled.Value; }
        }

        public double TimeoutSeconds
        {
            get { return _context.Settings.TimeoutSeconds.Value; }
        }

        public DalleVex.API.MessageBoxIcon Icon
        {
            get { return _context.Settings.Icon.Value; }
        }

        public bool PlayAlertSound
        {
            get { return _context.Settings.PlayAlertSound.Value; }
        }

        public BlobHandle PromptImageHandle
        {
            get { return _context.Settings.ImageHandle.Value; }
        }

        public bool AllowEditGeneratorSettings
        {
            // Always false, so this prompt never offers editing of generator settings.
            get { return false; }
        }

        public bool RespondsToAuxControl
        {
            // Is event-aware only if at least on Aux control is enabled
            get
            {
                var properties = OmManager.Instance.Statebase.Sequencer.SequenceProperties;
                // These are the same three flags the constructor used to attach aux controls, but
                // they are read at each call rather than taken from the stored buttons.
                return properties.AuxControlForOkPass.Enabled.Value ||
                       properties.AuxControlForCancelAbort.Enabled.Value ||
                       properties.AuxControlForFailIgnore.Enabled.Value;
            }
        }

        public bool PromptForUserInput
        {
            // Always false, so the prompt only waits for a button choice.
            get { return false; }
        }

        #endregion
    }
}
