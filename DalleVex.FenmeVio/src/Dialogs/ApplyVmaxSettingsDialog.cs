using System.Drawing;
using System.Windows.Forms;
using DalleVex.Components;
using DalleVex.FenmeVio.UserModel;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Shows which generator levels of the project lie outside the new Vmax settings (the message
    /// the statebase's check gives) and asks whether to apply the settings all the same: OK applies
    /// them, Cancel goes back to the project settings.
    /// </summary>
    internal class ApplyVmaxSettingsDialog : Form
    {
        public ApplyVmaxSettingsDialog(string message)
        {
            SuspendLayout();
            Text = "Apply Vmax Settings";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 220);
            var textMessage = new TextBox
            {
                Text = message,
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical,
                Location = new Point(12, 12),
                Size = new Size(396, 165),
            };
            var buttonOK = new Button { Text = Properties.Resources.ButtonOK, Location = new Point(252, 187), Size = new Size(75, 23), DialogResult = DialogResult.OK };
            var buttonCancel = new Button { Text = Properties.Resources.ButtonCancel, Location = new Point(333, 187), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { textMessage, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            new HelpContextProvider().SetContextId(this, HelpContextId.ApplyVmaxSettingsDialog);
            ResumeLayout(false);
        }
    }
}
