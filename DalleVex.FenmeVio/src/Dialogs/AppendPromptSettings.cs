/*
 * Describes an append-or-replace prompt with three buttons, mapped to Yes for append, No for
 * replace and Cancel. It has no timeout, icon, sound, image or user input. The title and message
 * come from resources, and the message is converted to RTF.
 */
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.Properties;
using DalleVex.Common.Controls;
using System.Collections.Generic;

namespace DalleVex.FenmeVio.Dialogs
{
	class AppendPromptSettings : IPromptSettings
	{
		private List<PromptButtonInfo> _buttons;

		public AppendPromptSettings()
		{
			// Callers tell the choices apart by DialogResult, and the list order is the order
			// ButtonInfo yields.
			_buttons = new List<PromptButtonInfo>
			{
				new PromptButtonInfo
				{
					Text = Resources.AppendButton,
					DialogResult = System.Windows.Forms.DialogResult.Yes,
					AuxControl = null,
					ShowOnPrompt = true
				},
				new PromptButtonInfo
				{
					Text = Resources.ReplaceButton,
					DialogResult = System.Windows.Forms.DialogResult.No,
					AuxControl = null,
					ShowOnPrompt = true
				},
				new PromptButtonInfo
				{
					Text = Resources.ButtonCancel,
					DialogResult = System.Windows.Forms.DialogResult.Cancel,
					AuxControl = null,
					ShowOnPrompt = true
				}
			};
		}

		public IEnumerable<PromptButtonInfo> ButtonInfo => _buttons;

		public string Name => Resources.AppendOrReplaceFileTitle;

		/// <summary>
		/// Converts the text again on each read.
		/// </summary>
		public string Message => Utility.TextToRtf(Resources.AppendOrReplace, false, false);

		public bool TimeoutEnabled => false;

		/// <summary>
		/// Zero is paired with TimeoutEnabled returning false.
		/// </summary>
		public double TimeoutSeconds => 0;

		public MessageBoxIcon Icon => MessageBoxIcon.None;

		public bool PlayAlertSound => false;

		public BlobHandle PromptImageHandle => null;

		public bool AllowEditGeneratorSettings => false;

		public bool RespondsToAuxControl => false;

		public bool PromptForUserInput => false;
	}
}
