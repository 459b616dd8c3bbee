using System.Drawing;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Asked before the result selector (filmstrip) is shown or hidden from the View menu: for the
    /// current measurement or all measurements of the project, and whether the choice becomes the
    /// project's default for new measurements.
    /// </summary>
    internal class ShowHideFilmstripDialog : Form
    {
        private readonly Label _labelQuestion;
        private readonly RadioButton _radioButtonCurrent;
        private readonly RadioButton _radioButtonAll;
        private readonly CheckBox _checkBoxSetDefault;
        private string _showHide = string.Empty;

        public ShowHideFilmstripDialog()
        {
            SuspendLayout();
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(340, 160);

            _labelQuestion = new Label { Location = new Point(12, 12), Size = new Size(316, 20) };
            _radioButtonCurrent = new RadioButton { Text = "Current measurement only", Location = new Point(24, 38), Size = new Size(300, 20), Checked = true };
            _radioButtonAll = new RadioButton { Text = "All measurements in the project", Location = new Point(24, 60), Size = new Size(300, 20) };
            _checkBoxSetDefault = new CheckBox { Text = "Use as the default for new measurements", Location = new Point(12, 92), Size = new Size(316, 20) };
            var buttonOk = new Button { Text = "OK", Location = new Point(172, 125), Size = new Size(75, 23), DialogResult = DialogResult.OK };
            var buttonCancel = new Button { Text = "Cancel", Location = new Point(253, 125), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };

            Controls.AddRange(new Control[] { _labelQuestion, _radioButtonCurrent, _radioButtonAll, _checkBoxSetDefault, buttonOk, buttonCancel });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            ResumeLayout(false);
        }

        /// <summary>The action asked about, as the menu names it ("Hide Selector", "Show Selector"): the title and question.</summary>
        public string ShowHide
        {
            get => _showHide;
            set
            {
                _showHide = value ?? string.Empty;
                Text = _showHide;
                _labelQuestion.Text = _showHide + " for:";
            }
        }

        /// <summary>The choice applies to every measurement of the project, not only the current one.</summary>
        public bool AllMeasurements => _radioButtonAll.Checked;

        /// <summary>The choice also becomes the project's default.</summary>
        public bool SetDefault => _checkBoxSetDefault.Checked;
    }
}
