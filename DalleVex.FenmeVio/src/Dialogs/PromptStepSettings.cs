/*
 * Presents a prompt step's stored values as the IPromptSettings a prompt dialog reads. The
 * constructor builds a fixed list of two buttons, OK then Cancel, each shown according to the
 * step's display flags and bound to a sequence-wide aux control only if that control is enabled at
 * construction. The other properties read the step's current values on each access.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Core;
using System.Collections.Generic;
using System.Windows.Forms;
using MessageBoxIcon = DalleVex.API.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs
{
	public class PromptStepSettings : IPromptSettings
	{
        private readonly PromptStepKind step;
        private readonly List<PromptButtonInfo> buttons;

        public PromptStepSettings(PromptStepKind step)
        {
            this.step = step;

            this.buttons = new List<PromptButtonInfo>();
            var options = OmManager.Instance.Statebase.Sequencer.SequenceProperties;

            // AuxControl stays null unless the matching sequence option is enabled when this
            // object is built.
            this.buttons.Add(new PromptButtonInfo()
            {
                Text = Resources.ButtonOK,
                DialogResult = DialogResult.OK,
                AuxControl = options.AuxControlForOkPass.Enabled.Value ? options.AuxControlForOkPass : null,
                ShowOnPrompt = step.DisplayOK.Value
            });

            this.buttons.Add(new PromptButtonInfo()
            {
                Text = Resources.ButtonCancel,
                DialogResult = DialogResult.Cancel,
                AuxControl = options.AuxControlForCancelAbort.Enabled.Value ? options.AuxControlForCancelAbort : null,
                ShowOnPrompt = step.DisplayCancel.Value
            });
        }

		public IEnumerable<PromptButtonInfo> ButtonInfo
		{
			get { return this.buttons; }
		}

        public string Name => step.Name.Value;

        public string Message => step.Message.Value;

        /// <summary>
        /// A null or empty message gives false, so an empty string counts as no message.
        /// </summary>
        public bool ShowMessage => !string.IsNullOrEmpty(step.Message.Value);

        public bool TimeoutEnabled => step.TimeoutEnabled.Value;

        public double TimeoutSeconds => step.TimeoutSeconds.Value;

        public MessageBoxIcon Icon => step.Icon.Value;

        /// <summary>
        /// Any icon other than MessageBoxIcon.None counts as shown.
        /// </summary>
        public bool ShowIcon => step.Icon.Value != MessageBoxIcon.None;

        public bool PlayAlertSound => step.PlayAlertSound.Value;

        public BlobHandle PromptImageHandle => step.ImageHandle.Value;

        public bool AllowEditGeneratorSettings => step.AllowEditGeneratorSettings.Value;

        /// <summary>
        /// Re-reads the sequence options on every call, so it can disagree with the AuxControl
        /// values captured in the constructor if Enabled changes afterwards.
        /// </summary>
        public bool RespondsToAuxControl
        {
            get
            {
                SequencePropertiesKind options = OmManager.Instance.Statebase.Sequencer.SequenceProperties;
                return options.AuxControlForOkPass.Enabled.Value ||
                    options.AuxControlForCancelAbort.Enabled.Value;
            }
        }

        public InputOptionsCollectionKind Inputs => step.Inputs;

        /// <summary>
        /// Always false, whatever the step's Inputs hold.
        /// </summary>
        public bool PromptForUserInput => false;
	}
}
