using System;
using System.Windows.Forms;
using DalleVex.Components;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// One button of a prompt (IPromptSettings.ButtonInfo): its text and image, the DialogResult it
    /// closes the prompt with, and the aux control lines whose GPI reading presses it
    /// (FormGpiHandler). The prompt shows a changed Warning beside the button at once.
    /// </summary>
    public class PromptButtonInfo
    {
        private string _warning;

        public string Text { get; set; }

        public DialogResult DialogResult { get; set; }

        /// <summary>The aux control lines that press this button, or null when only a click does.</summary>
        public AuxControlKind AuxControl { get; set; }

        /// <summary>False for a button that exists only for its aux control: the prompt does not show it, and a GPI reading for it is ignored.</summary>
        public bool ShowOnPrompt { get; set; }

        public bool IsDefaultButton { get; set; }

        public ImageDescriptor ImageIndex { get; set; } = ImageDescriptor.None;

        /// <summary>Whether a GPI reading is matched against AuxControl: the aux control setting is in use.</summary>
        public bool Enabled
        {
            get { return AuxControl != null && AuxControl.Enabled.Value; }
        }

        /// <summary>Text shown as an error beside the button, or null/empty for none.</summary>
        public string Warning
        {
            get { return _warning; }
            set
            {
                if (_warning == value)
                    return;
                _warning = value;
                WarningChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler WarningChanged;
    }
}
