using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>Asks the name of a new group (subfolder) of project templates.</summary>
    internal class NewTemplateGroupDialog : Form
    {
        private readonly TextBox _textBoxName;

        public NewTemplateGroupDialog()
        {
            SuspendLayout();
            Text = Properties.Resources.NewTemplateGroup;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 90);
            var label = new Label { Text = "Group name:", Location = new Point(12, 15), Size = new Size(80, 20) };
            _textBoxName = new TextBox { Location = new Point(95, 12), Size = new Size(213, 20) };
            var buttonOk = new Button { Text = "OK", Location = new Point(152, 55), Size = new Size(75, 23), DialogResult = DialogResult.OK, Enabled = false };
            var buttonCancel = new Button { Text = "Cancel", Location = new Point(233, 55), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            // A group is a folder: a name is needed, and none of the characters a file name cannot hold.
            _textBoxName.TextChanged += (sender, e) => buttonOk.Enabled = GroupName.Length > 0 && GroupName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
            Controls.AddRange(new Control[] { label, _textBoxName, buttonOk, buttonCancel });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            ResumeLayout(false);
        }

        /// <summary>The group name typed.</summary>
        public string GroupName => _textBoxName.Text.Trim();
    }
}
