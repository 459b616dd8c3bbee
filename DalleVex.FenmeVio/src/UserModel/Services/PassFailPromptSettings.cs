/*
 * Holds the settings for a pass/fail operator prompt: it stores the constructor's values and
 * builds exactly two buttons, Pass returning Yes and Fail returning No. Each button gets the
 * sequence's matching aux control only if that control is enabled when the settings are built,
 * whereas RespondsToAuxControl rereads the sequence properties on each call. Editing generator
 * settings and user input are always off.
 */
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.UserModel.Properties;

namespace DalleVex.FenmeVio.UserModel.Services
{
    internal class PassFailPromptSettings : IPromptSettings
    {
        private readonly MessageBoxIcon _icon;
        private readonly bool _timeoutEnabled;
        private readonly double _timeout;
        private readonly string _name;
        private readonly string _message;
        private readonly List<PromptButtonInfo> buttons;
        private readonly bool _playAlert;

        public PassFailPromptSettings(string name, string message, bool timeoutEnable, double timeout, BlobHandle imageHandle, MessageBoxIcon icon, bool playAlert)
        {
            _name = name;
            _message = message;
            _icon = icon;
            _timeoutEnabled = timeoutEnable;
            _timeout = timeout;
            _playAlert = playAlert;
            PromptImageHandle = imageHandle;

            // The sequence properties are read once here, so the buttons keep the aux-control
            // state from construction time.
            SequencePropertiesKind props = OmManager.Instance.Statebase.Sequencer.SequenceProperties;
            
            buttons = new List<PromptButtonInfo>();
            string buttonPass = UserModelResources.ButtonPass;
            // Pass maps to DialogResult.Yes and uses the OK/pass aux control only if it is
            // enabled; otherwise AuxControl is null.
            buttons.Add(new PromptButtonInfo() { Text = buttonPass, DialogResult = System.Windows.Forms.DialogResult.Yes, ImageIndex = ImageDescriptor.TestTimeCheck, AuxControl = props.AuxControlForOkPass.Enabled.Value ? props.AuxControlForOkPass : null, ShowOnPrompt = true });
            string failPass = UserModelResources.ButtonFail;
            // Fail maps to DialogResult.No and uses the fail/ignore aux control only if it is
            // enabled.
            buttons.Add(new PromptButtonInfo() { Text = failPass, DialogResult = System.Windows.Forms.DialogResult.No, ImageIndex = ImageDescriptor.TestTimeForbidden, AuxControl = props.AuxControlForFailIgnore.Enabled.Value ? props.AuxControlForFailIgnore : null, ShowOnPrompt = true } );
        }

        public IEnumerable<PromptButtonInfo> ButtonInfo
        {
            get { return buttons; }
        }

        public string Name { get { return _name; } }

        public string Message { get { return _message; } }

        public bool TimeoutEnabled { get { return _timeoutEnabled; } }

        public double TimeoutSeconds { get { return _timeout; } }

        public MessageBoxIcon Icon { get { return _icon; } }

        public bool PlayAlertSound { get { return _playAlert; } }

        public BlobHandle PromptImageHandle { get; private set; }

        public bool AllowEditGeneratorSettings
        {
            get { return false; }
        }

        /// <summary>
        /// True if either aux control is enabled right now, which can differ from the state
        /// captured in the buttons at construction.
        /// </summary>
        public bool RespondsToAuxControl
        {
            get
            {
                SequencePropertiesKind props = OmManager.Instance.Statebase.Sequencer.SequenceProperties;
                return props.AuxControlForOkPass.Enabled.Value || props.AuxControlForFailIgnore.Enabled.Value;
            }
        }

        public bool PromptForUserInput
        {
            get { return false; }
        }
    }
}
