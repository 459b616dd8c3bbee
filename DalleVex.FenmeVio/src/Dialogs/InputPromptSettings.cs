/*
 * Describes a two-button prompt for a sequence step. When input is requested the buttons are OK
 * and Cancel; otherwise they are Pass and Fail, and a blank label falls back to the default text.
 * Each button carries an aux control only if the matching sequence property is enabled when the
 * constructor runs, while RespondsToAuxControl reads those properties again on every access.
 * Timeout, icon, alert sound and generator editing are fixed off.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Core;
using MessageBoxIcon = DalleVex.API.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs
{
	internal class InputPromptSettings : IPromptSettings
	{
		private readonly bool _promptForInput;

		private readonly string _name;

		private readonly string _message;

		private readonly List<PromptButtonInfo> buttons;

		public IEnumerable<PromptButtonInfo> ButtonInfo => buttons;

		public string Name => _name;

		public string Message => _message;

		public bool TimeoutEnabled => false;

		public double TimeoutSeconds => 0.0;

		public MessageBoxIcon Icon => MessageBoxIcon.None;

		public bool PlayAlertSound => false;

		public BlobHandle PromptImageHandle { get; }

		public bool AllowEditGeneratorSettings => false;

		public bool RespondsToAuxControl
		{
			get
			{
				SequencePropertiesKind sequenceProperties = OmManager.Instance.Statebase.Sequencer.SequenceProperties;
				// The OK/Pass aux control counts in both modes; otherwise the check uses the one
				// tied to the second button for the current mode.
				if (sequenceProperties.AuxControlForOkPass.Enabled.Value)
				{
					return true;
				}
				if (!_promptForInput)
				{
					return sequenceProperties.AuxControlForFailIgnore.Enabled.Value;
				}
				return sequenceProperties.AuxControlForCancelAbort.Enabled.Value;
			}
		}

		public bool PromptForUserInput => _promptForInput;

		public InputPromptSettings(bool promptForInput, string name, string message, string passLabel, string failLabel, BlobHandle imageHandle)
		{
			_promptForInput = promptForInput;
			_name = name;
			_message = message;
			PromptImageHandle = imageHandle;
			buttons = new List<PromptButtonInfo>();
			// For example, with promptForInput false and passLabel "", the first button reads
			// UserModelResources.ButtonPass; with promptForInput true, passLabel is ignored.
			string text = (_promptForInput ? Resources.ButtonOK : (string.IsNullOrEmpty(passLabel) ? UserModelResources.ButtonPass : passLabel));
			SequencePropertiesKind sequenceProperties = OmManager.Instance.Statebase.Sequencer.SequenceProperties;
			// The list order is the order ButtonInfo exposes, so the OK result always comes first.
			buttons.Add(new PromptButtonInfo
			{
				Text = text,
				DialogResult = DialogResult.OK,
				AuxControl = (sequenceProperties.AuxControlForOkPass.Enabled.Value ? sequenceProperties.AuxControlForOkPass : null),
				ShowOnPrompt = true
			});
			AuxControlKind auxControl;
			if (_promptForInput)
			{
				text = Resources.ButtonCancel;
				auxControl = (sequenceProperties.AuxControlForCancelAbort.Enabled.Value ? sequenceProperties.AuxControlForCancelAbort : null);
			}
			else
			{
				text = (string.IsNullOrEmpty(failLabel) ? UserModelResources.ButtonFail : failLabel);
				auxControl = (sequenceProperties.AuxControlForFailIgnore.Enabled.Value ? sequenceProperties.AuxControlForFailIgnore : null);
			}
			// The second button always returns Cancel, whether it is labelled Cancel or Fail.
			buttons.Add(new PromptButtonInfo
			{
				Text = text,
				DialogResult = DialogResult.Cancel,
				AuxControl = auxControl,
				ShowOnPrompt = true
			});
		}
	}
}
