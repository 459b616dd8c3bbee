/*
 * Edits a SendPdmControlCodesStepKind step in a modal form. The constructor copies the step's
 * name, MSB-first flag, edge and code list into controls and a private list, and LoadGrid always
 * redraws the grid from that list. Toolbar buttons and cell edits change only the private list and
 * then reload the grid, which also refreshes which buttons are enabled. Nothing reaches the step
 * until OK, when GetChanges builds one change per field that differs and commits them together.
 * Cancelling with pending changes asks for confirmation, and the window's placement is restored on
 * load and saved on close.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using FarPoint.Win.Spread.CellType;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using System.Collections.Generic;

namespace DalleVex.FenmeVio.Dialogs.SequenceSteps
{
    internal partial class SendPdmControlCodesStepDialog : Form
    {
        /// <summary>
        /// The step being edited; GetChanges compares the dialog's values against it.
        /// </summary>
        private readonly SendPdmControlCodesStepKind _step;

        /// <summary>
        /// Working copy of the code list in grid row order; after LoadGrid, sheet row i shows
        /// _codes[i].
        /// </summary>
        private readonly List<PdmControlCode> _codes = new List<PdmControlCode>();

        /// <summary>
        /// Creates a new instance of this dialog.
        /// </summary>
        public SendPdmControlCodesStepDialog(SendPdmControlCodesStepKind step)
        {
            InitializeComponent();

            // Replaces the repetitions spin bounds of 16..1024 set in InitializeComponent with
            // 0..10240; stored counts are still clamped to 16..1024 in apSpread1_EditModeOff.
            var cellType = (NumberCellType)apSpread1_Sheet1.Columns[1].CellType;
            cellType.MinimumValue = 0;
            cellType.MaximumValue = 10240;

            _step = step;
            textBoxStepName.Text = step.Name.Value;
            settingCheckBoxMsbFirst.Checked = step.ControlCodeMsbFirst.Value;

            // Each code is copied into a new PdmControlCode, so edits in the dialog leave the
            // step's own objects untouched.
            foreach (var code in step.ControlCodes.Value)
            {
                _codes.Add(new PdmControlCode { Count = code.Count, Value = code.Value });
            }

            LoadGrid();
            float w = Forms.FarpointCells.GetColumnWidthWithLabel(apSpread1_Sheet1, 0, null);
            apSpread1_Sheet1.Columns[0].Width = w;
            w = Forms.FarpointCells.GetColumnWidthWithLabel(apSpread1_Sheet1, 1, null);
            apSpread1_Sheet1.Columns[1].Width = w;

            // The selected index is treated as the PdmControlCodeEdge integer value, and
            // GetChanges casts it back the same way, so the combo's item order must match the
            // enum's values.
            Common.Controls.Utility.LoadComboBox<PdmControlCodeEdge>(settingComboBoxEdge, null);
            settingComboBoxEdge.SelectedIndex = (int)step.ControlCodeEdge.Value;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The form's Name is the preference key, both here and in OnFormClosed.
            WindowUtilities.RestoreWindowPreferences(this, this.Name);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WindowUtilities.SaveWindowPreferences(this, this.Name);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Rebuilds every row from _codes. Values are shown as two-digit uppercase hex (10 becomes
        /// "0A") and counts in decimal. It ends with EnableButtons because the row count may have
        /// changed.
        /// </summary>
        private void LoadGrid()
        {
            apSpread1_Sheet1.RowCount = _codes.Count;
            for (int i = 0; i < _codes.Count; i++)
            {
                apSpread1_Sheet1.Cells[i, 0].Text = _codes[i].Value.ToString("X2");
                apSpread1_Sheet1.Cells[i, 1].Text = _codes[i].Count.ToString();
            }
            EnableButtons();
        }

        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            // New codes are always appended at the end with value 0 and 64 repetitions, and the
            // new row is selected.
            _codes.Add(new PdmControlCode { Value = 0, Count = 64 });
            int rowToSelect = _codes.Count - 1;
            LoadGrid();

            apSpread1.Focus();
            apSpread1_Sheet1.SetActiveCell(rowToSelect, 0);
            apSpread1_Sheet1.AddSelection(rowToSelect, 0, 1, 1);

            // Runs again because the call inside LoadGrid happened before the new row was
            // selected.
            EnableButtons();
        }

        private void apSpread1_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            EnableButtons();
        }

        private void EnableButtons()
        {
            // Only the first selection is examined, since InitializeComponent sets the sheet's
            // SelectionPolicy to Single.
            var selection = apSpread1_Sheet1.GetSelection(0);
            if (selection != null)
            {
                toolStripButtonMoveUp.Enabled = selection.Row > 0;
                // Example: with 5 rows and row 4 selected, 4 + 1 < 5 is false, so Move Down is
                // disabled.
                toolStripButtonMoveDown.Enabled = selection.Row + selection.RowCount < apSpread1_Sheet1.RowCount;
                // Delete requires at least two rows, so this button can never empty the list.
                toolStripButtonDelete.Enabled = apSpread1_Sheet1.RowCount > 1 && selection.RowCount > 0;
            }
            else
            {
                toolStripButtonMoveUp.Enabled = false;
                toolStripButtonMoveDown.Enabled = false;
                toolStripButtonDelete.Enabled = false;
            }

            // Caps the list at eight codes.
            toolStripButtonAdd.Enabled = apSpread1_Sheet1.RowCount < 8;
        }

        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            var selections = apSpread1_Sheet1.GetSelections();
            if (selections != null && selections.Length > 0)
            {
                try
                {
                    // Only the top row of the first selection is removed.
                    int row = selections[0].Row;
                    _codes.RemoveAt(row);

                    // Selects the row above the deleted one, or row 0 when row 0 was deleted,
                    // because Math.Max(0, -1) = 0.
                    int rowToSelect = Math.Max(0, row - 1);
                    LoadGrid();
                    apSpread1_Sheet1.AddSelection(rowToSelect, 0, 1, 1);
                    apSpread1_Sheet1.SetActiveCell(rowToSelect, 0);

                    EnableButtons();
                }
                catch (APException ex)
                {
                    // On failure the grid is reloaded so that it matches whatever the list now
                    // holds.
                    ErrorService.ReportError(ex, false);
                    LoadGrid();
                }
            }
        }

        /// <summary>
        /// Precondition: row is at least 1. For example, the item at row 2 is removed and
        /// reinserted at index 1, swapping it with the row above.
        /// </summary>
        private void MoveRowUp(int row)
        {
            var code = _codes[row];
            _codes.RemoveAt(row);
            _codes.Insert(row - 1, code);
            LoadGrid();
        }

        /// <summary>
        /// Swaps row with row + 1 by lifting the lower item and reinserting it at row. For example,
        /// with row 1 the item at index 2 moves to index 1, and the old row 1 ends up at index 2.
        /// Index row + 1 must exist.
        /// </summary>
        private void MoveRowDown(int row)
        {
            var code = _codes[row + 1];
            _codes.RemoveAt(row + 1);
            _codes.Insert(row, code);
            LoadGrid();
        }

        private void toolStripButtonMoveUp_Click(object sender, EventArgs e)
        {
            // Row 0 cannot move up, and negative indexes are rejected as well.
            if (apSpread1_Sheet1.ActiveRowIndex <= 0)
            {
                return;
            }

            MoveRowUp(apSpread1_Sheet1.ActiveRowIndex);
        }

        private void toolStripButtonMoveDown_Click(object sender, EventArgs e)
        {
            // The last row cannot move down.
            if (apSpread1_Sheet1.ActiveRowIndex >= apSpread1_Sheet1.RowCount - 1)
            {
                return;
            }

            MoveRowDown(apSpread1_Sheet1.ActiveRowIndex);
        }

        /// <summary>
        /// Writes an edited cell back to _codes and then always reloads the grid, so a rejected
        /// entry reverts to the stored value.
        /// </summary>
        private void apSpread1_EditModeOff(object sender, Common.Controls.APSpread.EditModeOffEventArgs e)
        {
            var cell = apSpread1_Sheet1.Cells[e.Row, e.Column];
            if (cell == null)
            {
                return;
            }

            try
            {
                if (e.Column == 0)
                {
                    byte val;
                    // Parses hexadecimal digits without a prefix into a byte: "1F" gives 31, while
                    // "100" or "0x1F" fails and is reported.
                    if (byte.TryParse(e.Text, System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture, out val))
                    {
                        _codes[e.Row].Value = val;
                    }
                    else
                    {
                        throw APError.UnableToParseStringToNumeric.MakeException();
                    }
                }
                else
                {
                    short val;
                    // Counts are parsed as decimal shorts and clamped to 16..1024, so "8" is
                    // stored as 16 and "2000" as 1024; text outside the short range fails to
                    // parse.
                    if (short.TryParse(e.Text, out val))
                    {
                        if (val < 16)
                        {
                            val = 16;
                        }
                        else if (val > 1024)
                        {
                            val = 1024;
                        }
                        _codes[e.Row].Count = val;
                    }
                    else
                    {
                        throw APError.UnableToParseStringToNumeric.MakeException();
                    }
                }
            }
            catch (APException ex)
            {
                // The bad edit is reported and dropped, and the LoadGrid below restores the
                // previous text.
                ErrorService.ReportError(ex, false);
            }

            LoadGrid();
        }

        /// <summary>
        /// Gets any changes made in this dialog.
        /// </summary>
        private List<DalleVex.Om.StatebaseServices.StatebaseChange> GetChanges()
        {
            // Only fields that differ from the step get a ScalarChange, so an unchanged dialog
            // yields an empty list.
            var changes = new List<DalleVex.Om.StatebaseServices.StatebaseChange>();

            if (string.Compare(textBoxStepName.Text, _step.Name.Value) != 0)
            {
                changes.Add(new DalleVex.Om.StatebaseServices.ScalarChange(_step.Name, textBoxStepName.Text));
            }

            if (settingCheckBoxMsbFirst.Checked != _step.ControlCodeMsbFirst.Value)
            {
                changes.Add(new DalleVex.Om.StatebaseServices.ScalarChange(_step.ControlCodeMsbFirst, settingCheckBoxMsbFirst.Checked));
            }

            // The whole code array is replaced as a single change whenever AreArraysEqual reports
            // that the arrays differ.
            var codes = _codes.ToArray();
            if (!Core.CoreUtils.AreArraysEqual(codes, _step.ControlCodes.Value))
            {
                changes.Add(new DalleVex.Om.StatebaseServices.ScalarChange(_step.ControlCodes, codes));
            }

            if (settingComboBoxEdge.SelectedIndex != (int)_step.ControlCodeEdge.Value)
            {
                changes.Add(new DalleVex.Om.StatebaseServices.ScalarChange(_step.ControlCodeEdge, (PdmControlCodeEdge)settingComboBoxEdge.SelectedIndex));
            }

            return changes;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // All changes go through one CommitMultipleChanges call, and nothing is committed
                // when there are none.
                var changes = GetChanges();
                if (changes.Count > 0)
                {
                    State.Facade.OmManager.Instance.CommitMultipleChanges(changes);
                }
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
                // Clearing DialogResult stops the OK button's preset result from closing the form,
                // so the user can correct the input.
                DialogResult = DialogResult.None;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The prompt applies only to user-initiated or unspecified closes whose DialogResult
            // is Cancel, which includes the Cancel button; closing with OK skips it.
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.None)
            {
                if (this.DialogResult == DialogResult.Cancel)
                {
                    try
                    {
                        var changes = GetChanges();
                        if (changes.Count > 0 && System.Windows.Forms.MessageBox.Show(Properties.Resources.ConfirmCancelChanges, Properties.Resources.CancelChangesTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            // Answering No keeps the dialog open with the edits intact.
                            e.Cancel = true;
                        }
                    }
                    catch (APException ex)
                    {
                        ErrorService.ReportError(ex, false);
                        // If the changes cannot be gathered, the form stays open instead of
                        // discarding the edits.
                        e.Cancel = true;
                    }
                }
            }

            base.OnFormClosing(e);
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        private void apSpread1_EditError(object sender, FarPoint.Win.Spread.EditErrorEventArgs e)
        {
            // Only edits in the repetitions column go to
            // PdmControlCodesWindow.HandleMinMaxEditValue, with true on an edit error and false
            // (in apSpread1_EditChange) on an ordinary change.
            if (e.Column == 1)
            {
                PdmControlCodesWindow.HandleMinMaxEditValue(e.View.EditingControl, true);
            }
        }

        private void apSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            if (e.Column == 1)
            {
                PdmControlCodesWindow.HandleMinMaxEditValue(e.EditingControl, false);
            }
        }

        private void labelStepName_Click(object sender, EventArgs e)
        {

        }
    }
}
