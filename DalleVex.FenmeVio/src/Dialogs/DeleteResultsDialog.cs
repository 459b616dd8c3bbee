/*
 * Lists the results in the collection whose CanDelete is true as unchecked entries and keeps
 * Delete enabled only while at least one is checked. On Delete, it asks once about all checked
 * names before removing them in a single Remove call. Success sets DialogResult to OK, which
 * closes the form; an APException is reported, and the dialog stays open with the checks kept.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Services;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Deletes several results of a measurement at once (the result selector's "choose results to
    /// delete"): the results that can be deleted are listed, and Delete removes the checked ones
    /// from the collection together, after asking.
    /// </summary>
    internal class DeleteResultsDialog : Form
    {
        private readonly ResultCollection _results;
        private readonly CheckedListBox _listResults;
        private readonly Button _buttonDelete;

        public DeleteResultsDialog(ResultCollection results)
        {
            _results = results;
            SuspendLayout();
            Text = Properties.Resources.DeleteTitle;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(340, 300);
            _listResults = new CheckedListBox { Location = new Point(12, 12), Size = new Size(316, 240), CheckOnClick = true, IntegralHeight = false };
            // The entries are the ResultBase objects themselves, shown by their text, so
            // DeleteChecked can cast them back.
            foreach (var result in results.Where(r => r.CanDelete))
                _listResults.Items.Add(result, false);
            // ItemCheck fires before the check state changes, so CheckedItems still has the old
            // count; BeginInvoke reads it after the change. For example, checking the first item
            // sees 0 in the event and 1 once the posted action runs.
            _listResults.ItemCheck += (sender, e) => BeginInvoke((Action)(() => _buttonDelete.Enabled = _listResults.CheckedItems.Count > 0));
            _buttonDelete = new Button { Text = "Delete", Location = new Point(172, 265), Size = new Size(75, 23), Enabled = false };
            // Delete has no DialogResult, so the form stays open unless DeleteChecked sets one.
            _buttonDelete.Click += (sender, e) => DeleteChecked();
            var buttonCancel = new Button { Text = "Cancel", Location = new Point(253, 265), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { _listResults, _buttonDelete, buttonCancel });
            CancelButton = buttonCancel;
            ResumeLayout(false);
        }

        private void DeleteChecked()
        {
            var toDelete = _listResults.CheckedItems.Cast<ResultBase>().ToList();
            if (toDelete.Count == 0)
                return;
            // For example, checked results named A and B give "A, B" in the question.
            var names = string.Join(", ", toDelete.Select(r => r.Name));
            if (MessageBox.Show(this, string.Format(Properties.Resources.AreYouSureDeleteQuote, names), Properties.Resources.DeleteTitle,
                    MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            try
            {
                // All checked results are passed in one call instead of being removed one by one.
                _results.Remove(toDelete);
                DialogResult = DialogResult.OK;
            }
            catch (APException ex)
            {
                // The form stays open, so the user can change the checks or cancel.
                ex.ReportError();
            }
        }
    }
}
