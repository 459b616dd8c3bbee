/*
 * Builds a fixed confirmation form with the message, a list of the given names that cannot be
 * selected, and Yes and No buttons whose DialogResult is what ShowDialog returns. No is both the
 * accept and the cancel button, so Enter and Esc both give No; only clicking Yes gives Yes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Asks whether to delete the items listed (by name): Yes deletes, No keeps them. The caller
    /// does the deleting when the dialog returns Yes.
    /// </summary>
    internal class ConfirmDeleteDialog : Form
    {
        public ConfirmDeleteDialog(string message, IEnumerable<string> names)
        {
            SuspendLayout();
            Text = Properties.Resources.DeleteTitle;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 280);
            var labelMessage = new Label { Text = message, Location = new Point(12, 12), Size = new Size(356, 40) };
            // SelectionMode None makes the list display only, and IntegralHeight false keeps the
            // set height.
            var listNames = new ListBox { Location = new Point(12, 55), Size = new Size(356, 180), IntegralHeight = false, SelectionMode = SelectionMode.None };
            // The names are enumerated once here; an empty sequence leaves the list blank.
            foreach (var name in names)
                listNames.Items.Add(name);
            var buttonYes = new Button { Text = "Yes", Location = new Point(212, 245), Size = new Size(75, 23), DialogResult = DialogResult.Yes };
            var buttonNo = new Button { Text = "No", Location = new Point(293, 245), Size = new Size(75, 23), DialogResult = DialogResult.No };
            Controls.AddRange(new Control[] { labelMessage, listNames, buttonYes, buttonNo });
            AcceptButton = buttonNo;
            CancelButton = buttonNo;
            ResumeLayout(false);
        }
    }
}
