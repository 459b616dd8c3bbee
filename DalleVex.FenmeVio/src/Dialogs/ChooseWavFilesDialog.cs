/*
 * Keeps an ordered list of up to 16 wave file paths in a one-column spread sheet, together with a
 * sample-rate mode and a fixed rate, and writes them to a FileAnalysisSettings object only when OK
 * is pressed. The constructor copies the incoming values into private fields and wraps them in
 * disconnected settings, so the combo boxes edit those fields rather than the settings object.
 * Adding, deleting, moving and clearing rows change only the sheet, and each of them then
 * refreshes the settings' active state, because that state depends on the row count. A named
 * Blocker marks the row changes made in code so the CellChanged handler can ignore them. On OK,
 * FileNames reads the rows back in their current order and passes them to CommitChanges; if that
 * fails, the dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using APContextMenuStrip=DalleVex.Components.APContextMenuStrip;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Modal editor for a wave file list. Rows, mode and rate stay local until OK, so Cancel leaves
    /// the passed settings untouched.
    /// </summary>
    internal class ChooseWavFilesDialog : TelviRixDialog
    {
        /// <summary>
        /// Centered, non-clipping layout used only to paint the empty-sheet placeholder.
        /// </summary>
        private readonly StringFormat stringCenterFormat;
        /// <summary>
        /// Shared Blocker key. The constructor, AddFiles and MoveRow hold it while they change
        /// rows, and CellChanged checks it.
        /// </summary>
        private const string BLOCK_STRING = "ChooseWavFiles";
        /// <summary>
        /// Row cap. EnableDisableButtons disables the add button at this count, and AddFiles
        /// refuses names beyond it.
        /// </summary>
        private const int MaxFiles = 16;
        private readonly DisconnectedDoubleSetting _fixedRateSetting;
        /// <summary>
        /// Working fixed rate, read and written by _fixedRateSetting and committed on OK.
        /// </summary>
        private double _fixedRate;
        /// <summary>
        /// Working mode, read and written by _modeSetting.
        /// </summary>
        private FileAnalysisSampleRateMode _mode;
        /// <summary>
        /// Receives the edits only through CommitChanges in buttonOK_Click.
        /// </summary>
        private readonly FileAnalysisSettings _settings;
        private readonly DisconnectedEnumSetting<FileAnalysisSampleRateMode> _modeSetting;
        /// <summary>
        /// Text of the active cell when editing began. CellChanged uses it for the removal prompt
        /// and for undo, then sets it back to null.
        /// </summary>
        private string cellValueBeforeEdit;
        private System.ComponentModel.IContainer components;
        private DalleVex.Components.ImageManager imageManager1;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.OpenFileDialog openFileDialogWaveFiles;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonMoveUp;
        private System.Windows.Forms.Button buttonMoveDown;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;
        private DalleVex.Common.Controls.APSpread wavefileSpread;
        private FarPoint.Win.Spread.SheetView wavefileSpread_Sheet;
        private DalleVex.Components.HelpContextProvider helpContextProvider;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelSampleRateMode;
        private DalleVex.Components.SettingComboBox settingComboBoxSampleRateMode;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelFixedRate;
        private DalleVex.Components.SettingComboBox settingComboBoxFixedRate;
        private System.Windows.Forms.Panel panel2;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel tableLayoutPanel1;
        private DalleVex.FenmeVio.Controls.SplitButton splitButtonAddFiles;
        private DalleVex.Components.APContextMenuStrip apContextMenuStripAddFiles;
        private System.Windows.Forms.ToolStripMenuItem useVariablesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem browseToolStripMenuItem;

        /// <summary>
        /// The settings object is read here and written only on OK.
        /// </summary>
        public ChooseWavFilesDialog(FileAnalysisSettings settings)
        {
            // Must run first, because every control used below is created in it.
            InitializeComponent();
            _settings = settings;
            _mode = settings.SampleRateMode;
            // The mode setting is active only while at least one file is listed; the getter and
            // setter work on _mode, so nothing reaches the settings object until OK commits it.
            _modeSetting = new DisconnectedEnumSetting<FileAnalysisSampleRateMode>(
                () => _mode,
                v => _mode = v,
                () => wavefileSpread_Sheet.RowCount > 0,
                v => v,
                null);
            // Detached again in Dispose.
            _modeSetting.ValueChanged += ModeSettingOnValueChanged;
            settingComboBoxSampleRateMode.Setting = _modeSetting;
            // The combo box is sized to fit its widest localized mode name, plus the scroll bar
            // width and a 6 pixel margin, so no choice is cut off.
            float width = 0;
            // Reading Handle creates the combo box's window if it does not exist yet, so a
            // measuring surface is available.
            using (var graphics = Graphics.FromHwnd(settingComboBoxSampleRateMode.Handle))
            {
                foreach (FileAnalysisSampleRateMode mode in Enum.GetValues(typeof(FileAnalysisSampleRateMode)))
                {
                    // Each enum value is measured by its resource string, which is the text the
                    // combo box lists.
                    var sizeF = graphics.MeasureString(ResourceService.GetString(mode), settingComboBoxSampleRateMode.Font);
                    width = Math.Max(width, sizeF.Width);
                }
                width += SystemInformation.VerticalScrollBarWidth + 6;
            }
            // Rounds up so no fraction of a pixel is lost; a measured 87.3 becomes 88.
            settingComboBoxSampleRateMode.Width = (int)Math.Ceiling(width);
            // The label's Enabled state follows whether the mode setting is active.
            EventBindings.Set(labelSampleRateMode, _modeSetting, EventBindings.Type.Enabled);
            _fixedRate = settings.FixedSampleRate;
            // Fixed rate is shown only when files exist and the mode is Fixed; ValidateSampleRate
            // rejects values outside the device's digital sample-rate range.
            _fixedRateSetting = new DisconnectedDoubleSetting(
                () => _fixedRate,
                v => _fixedRate = v,
                () => wavefileSpread_Sheet.RowCount > 0 && _modeSetting.Value == FileAnalysisSampleRateMode.Fixed,
                ValidateSampleRate,
                Unit.Hz,
                Unit.Hz);
            settingComboBoxFixedRate.Setting = _fixedRateSetting;
            // Both the combo box and its label are shown or hidden together as the fixed-rate
            // setting's active state changes.
            EventBindings.Set(settingComboBoxFixedRate, _fixedRateSetting, EventBindings.Type.Visible);
            EventBindings.Set(labelFixedRate, _fixedRateSetting, EventBindings.Type.Visible);
            stringCenterFormat = new StringFormat(StringFormatFlags.NoClip)
            {
                LineAlignment = StringAlignment.Center,
                Alignment = StringAlignment.Center
            };
            // The blocker stops CellChanged from treating the initial fill as user edits.
            using (new Blocker(BLOCK_STRING))
            {
                // Row count and names come from WaveFiles.Count and FileNames[i], which are
                // assumed to line up index by index.
                wavefileSpread_Sheet.RowCount = settings.WaveFiles.Count;
                wavefileSpread_Sheet.ColumnCount = 1;
                wavefileSpread_Sheet.Columns[0].Resizable = false;
                for (int i = 0; i < settings.WaveFiles.Count; i++)
                {
                    wavefileSpread_Sheet.Rows[i].Resizable = false;
                    wavefileSpread_Sheet.Cells[i, 0].Text = settings.WaveFiles.FileNames[i];
                }
                if (wavefileSpread_Sheet.RowCount > 0)
                {
                    // The first file starts selected. With no files the sheet keeps the -1 active
                    // row set in InitializeComponent.
                    SetSelectedRow(0);
                }
                // Tints alternate rows with the system tooltip color.
                wavefileSpread_Sheet.AlternatingRows[0].BackColor = SystemColors.Info;
            }

            // The active state depends on the row count, so it is refreshed once the rows exist;
            // this step is repeated after every add or remove.
            _modeSetting.OnActiveChanged();
            _fixedRateSetting.OnActiveChanged();
            // Subscribed only after the initial fill, so filling the sheet does not run the
            // handler. SetSelectedRow has already updated the buttons.
            wavefileSpread.SelectionChanged += wavefileSpread_SelectionChanged;
            EnableDisableButtons();
            wavefileSpread.Invalidate();
            // Makes the single column fill the spread's width from the start.
            ResizeColumn();
        }

        /// <summary>
        /// Fixed-rate visibility depends on the mode, so a mode change has to re-evaluate it.
        /// </summary>
        private void ModeSettingOnValueChanged(object sender, EventArgs eventArgs)
        {
            _fixedRateSetting.OnActiveChanged();
        }

        /// <summary>
        /// Used as the fixed-rate setting's validator. It returns the value unchanged when it lies
        /// inside the inclusive range, for example any value between min and max, or equal to
        /// either of them.
        /// </summary>
        private static double ValidateSampleRate(double proposedVal)
        {
            var min = OmManager.MinDigitalSampleRate;
            var max = OmManager.MaxDigitalSampleRate;
            if (proposedVal < min || proposedVal > max)
            {
                // Both range ends are formatted in Hz for the error text.
                throw ApiExtensions.MakeException(APError.SampleRateOutOfRange, null, UnitServices.GetString(ReferencedValues.Empty, min, Unit.Hz, Unit.Hz), UnitServices.GetString(ReferencedValues.Empty, max, Unit.Hz, Unit.Hz));
            }
            return proposedVal;
        }

        private void wavefileSpread_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            EnableDisableButtons();
        }

        private void EnableDisableButtons()
        {
            // Add is disabled once 16 rows exist, whatever is selected.
            splitButtonAddFiles.Enabled = wavefileSpread_Sheet.RowCount < MaxFiles;
            var selections = wavefileSpread_Sheet.GetSelections();
            // Delete needs at least one selected block.
            buttonDelete.Enabled = selections.Length != 0;
            // Move up and move down are enabled only when there is no selection or a single
            // one-row selection; a multi-row selection cannot be moved.
            var ok = selections.Length == 0 || (selections.Length == 1 && selections[0].RowCount == 1);
            // The non-short-circuit & is used, but both operands are plain booleans, so the result
            // is the same as with &&.
            buttonMoveUp.Enabled = wavefileSpread_Sheet.ActiveRowIndex > 0 & ok;
            buttonMoveDown.Enabled = wavefileSpread_Sheet.ActiveRowIndex < wavefileSpread_Sheet.RowCount - 1 & ok;
        }

        /// <summary>
        /// Wired to the Browse menu item. The file dialog allows several files and does not require
        /// that the files or paths exist.
        /// </summary>
        private void buttonAddFiles_Click(object sender, EventArgs e)
        {
            if (openFileDialogWaveFiles.ShowDialog(Owner) == DialogResult.OK)
            {
                // FileNames holds every path chosen in the dialog.
                AddFiles(openFileDialogWaveFiles.FileNames);
            }
        }

        /// <summary>
        /// Names already in the list are skipped silently. Names beyond MaxFiles are collected and
        /// reported together in a single message instead of being added.
        /// </summary>
        private void AddFiles(params string[] fileNames)
        {
            // Collects the bare file names of rejected paths, one per line, for the message.
            var ignoredNames = new System.Text.StringBuilder();
            // This stays 0 when nothing is added, so the selection then moves to the first row.
            int lastIndex = 0;
            foreach (var fileName in fileNames)
            {
                // The check is exact and case-sensitive, so paths that differ only in letter case
                // are both added.
                if (AlreadyIncluded(fileName))
                {
                    continue;
                }

                // Example: with 14 rows and 5 new names, the first 2 are added and the other 3 are
                // listed in the message.
                if (wavefileSpread_Sheet.RowCount < MaxFiles)
                {
                    using (new Blocker(BLOCK_STRING))
                    {
                        // Grows the sheet by one row at the end, and the name goes into that new
                        // last row.
                        wavefileSpread_Sheet.RowCount++;
                        wavefileSpread_Sheet.Cells[wavefileSpread_Sheet.RowCount - 1, 0].Text = fileName;
                        lastIndex = wavefileSpread_Sheet.RowCount - 1;
                    }
                }
                else
                {
                    // Only the file name part is reported, not the folder.
                    ignoredNames.AppendLine(System.IO.Path.GetFileName(fileName));
                }
            }
            if (ignoredNames.Length > 0)
            {
                // The resource string is a format with one placeholder that receives the collected
                // names.
                MessageBox.Show(Owner, string.Format(Resources.MaxFilesExceeded, ignoredNames), Resources.ExceededNumberFiles, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // SetSelectedRow clamps to the last row, so this also works when the list is empty.
            SetSelectedRow(lastIndex);
            // The row count may have changed, so both settings re-evaluate whether they are
            // active.
            _modeSetting.OnActiveChanged();
            _fixedRateSetting.OnActiveChanged();
        }

        /// <summary>
        /// Walks every row and compares the cell text with the name using ordinal, case-sensitive
        /// string equality.
        /// </summary>
        private bool AlreadyIncluded(string name)
        {
            for (int row = 0; row < wavefileSpread_Sheet.RowCount; row++)
            {
                if (wavefileSpread_Sheet.Cells[row, 0].Text == name) return true;
            }
            return false;
        }

        /// <summary>
        /// Removes every selected block after one confirmation. The sheet's selection policy allows
        /// several separate blocks.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            var rows = new List<RowToDelete>();
            // row 0 of the selection is the same as row 0 of the spread, but the spread gets updated
            // as we delete entries, so convert to a list and sort it.
            foreach (var s in wavefileSpread_Sheet.GetSelections()) rows.Add(new RowToDelete(s.Row, s.RowCount));
            // With nothing selected, no prompt is shown.
            if (rows.Count == 0) return;

            // Answering No leaves the sheet untouched.
            if (MessageBox.Show(Owner, Resources.AreYouSureRemoveFiles, Resources.RemoveFilesTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            // Selections are processed from the highest starting row down (CompareTo is
            // descending), so removing a later block never shifts the row numbers of blocks still
            // to be removed.
            rows.Sort();
            foreach (RowToDelete rtd in rows)
            {
                // RemoveRows is not inside the blocker, so removals here are not marked as code
                // changes.
                wavefileSpread_Sheet.RemoveRows(rtd.RowNumber, rtd.RowCount);
            }
            // After sorting, rows[0] is the block with the highest start row. The target is
            // clamped to the last remaining row, and SetSelectedRow clears the selection when that
            // value is -1 because the sheet is empty. Example: blocks starting at 5 and 2 on a
            // sheet of 8 rows, one row each: 5 - 2 + 1 = 4, and 6 rows remain, so row 4 is
            // selected.
            SetSelectedRow(Math.Min(rows[0].RowNumber - rows.Count + 1, wavefileSpread_Sheet.RowCount - 1));
            // Removing rows can empty the sheet, which deactivates both settings.
            _modeSetting.OnActiveChanged();
            _fixedRateSetting.OnActiveChanged();
        }

        /// <summary>
        /// Wired to the spread's Paint event. It draws on top of the spread once the spread has
        /// painted itself.
        /// </summary>
        private void fpSpread1_Paint(object sender, PaintEventArgs e)
        {
            // Only an empty sheet gets this placeholder text painted over it.
            if (wavefileSpread_Sheet.RowCount == 0)
            {
                // Starts from the spread's whole client area.
                var rect = wavefileSpread.ClientRectangle;
                // The left edge moves in by one scroll-bar width and the width shrinks by two, so
                // the text stays centered horizontally.
                rect.X += SystemInformation.VerticalScrollBarWidth;
                // Starts below the column header row.
                rect.Y += (int)wavefileSpread_Sheet.ColumnHeader.Rows[0].Height;
                rect.Width -= SystemInformation.VerticalScrollBarWidth * 2;
                // The height is reduced by twice the header height so the centered text keeps
                // clear of a horizontal scroll bar if one appears.
                rect.Height -= (int)wavefileSpread_Sheet.ColumnHeader.Rows[0].Height * 2; // Leave space for scroll bar in case it's there
                // Uses the spread's font and the system window text color.
                e.Graphics.DrawString(Resources.NoFilesSelected, wavefileSpread.Font, SystemBrushes.WindowText, rect, stringCenterFormat);
            }
        }
        
        /// <summary>
        /// Cell texts in current row order. This is the order that CommitChanges receives.
        /// </summary>
        private string[] FileNames
        {
            get
            {
                var names = new List<string>();
                for (int i = 0; i < wavefileSpread_Sheet.Rows.Count; i++)
                {
                    names.Add(wavefileSpread_Sheet.Cells[i, 0].Text);
                }
                return names.ToArray();
            }
        }

        /// <summary>
        /// The Value of _modeSetting is read through its getter, which returns _mode.
        /// </summary>
        private FileAnalysisSampleRateMode SampleRateMode => _modeSetting.Value;

        /// <summary>
        /// Not validated here. Values set through the combo box pass ValidateSampleRate first.
        /// </summary>
        private double FixedRate => _fixedRate;

        /// <summary>
        /// Moves the active row one place up.
        /// </summary>
        private void buttonMoveUp_Click(object sender, EventArgs e)
        {
            // Row 0, or no active row (-1), cannot move up.
            if (wavefileSpread_Sheet.ActiveRowIndex <= 0) return;

            int from = wavefileSpread_Sheet.ActiveRowIndex;
            int to = from - 1;
            MoveRow(from, to);
        }

        /// <summary>
        /// Only the lower bound is checked here. MoveRow rejects a target past the last row.
        /// </summary>
        private void buttonMoveDown_Click(object sender, EventArgs e)
        {
            // -1 means no active row.
            if (wavefileSpread_Sheet.ActiveRowIndex < 0) return;

            int from = wavefileSpread_Sheet.ActiveRowIndex;
            int to = from + 1;
            MoveRow(from, to);
        }

        /// <summary>
        /// The range check runs inside the blocker; when it fails the method returns before
        /// MoveRow, so moving down from the last row does nothing.
        /// </summary>
        private void MoveRow(int from, int to)
        {
            // Holding the blocker makes any CellChanged raised by the move get ignored.
            using (new Blocker(BLOCK_STRING))
            {
                // Accepts targets from 0 to RowCount - 1 only.
                if (to < 0 || to >= wavefileSpread_Sheet.RowCount) return;

                wavefileSpread_Sheet.MoveRow(from, to, true);
                // The selection follows the moved file, and the buttons are re-evaluated for its
                // new position.
                SetSelectedRow(to);
            }
        }

        /// <summary>
        /// Passing a row past the end selects the last row; -1, including the case of an empty
        /// sheet, clears the selection.
        /// </summary>
        private void SetSelectedRow(int row)
        {
            // Example: with 0 rows a requested row 0 becomes -1; with 5 rows a requested row 7
            // becomes 4.
            if (row >= wavefileSpread_Sheet.RowCount) row = wavefileSpread_Sheet.RowCount - 1;
            wavefileSpread_Sheet.ActiveRowIndex = row;
            // Called with -1 as well when the sheet is empty.
            wavefileSpread_Sheet.SetActiveCell(row, 0);
            if (row >= 0)
            {
                // Selects a one-cell block at the row. With row selection units set on the sheet,
                // this marks that row.
                wavefileSpread_Sheet.Models.Selection.SetSelection(row, 0, 1, 1);
            }
            else
            {
                wavefileSpread_Sheet.Models.Selection.ClearSelection();
            }
            // The button state always follows the new selection.
            EnableDisableButtons();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider.ShowHelp(this);
        }

        /// <summary>
        /// Wired to the spread's Resize event.
        /// </summary>
        private void wavefileSpread_Resize(object sender, EventArgs e)
        {
            ResizeColumn();
        }

        /// <summary>
        /// Refits the column once the user finishes dragging the form's border.
        /// </summary>
        protected override void OnResizeEnd(EventArgs e)
        {
            ResizeColumn();
        }

        /// <summary>
        /// Called from the constructor and both resize handlers.
        /// </summary>
        private void ResizeColumn()
        {
            // While the form is minimized the spread's width is not meaningful, so the column is
            // not resized.
            if (WindowState == FormWindowState.Minimized)
            {
                return;
            }
            // The single column fills the width left after the row header and the vertical scroll
            // bar, which is why the horizontal scroll bar is turned off.
            wavefileSpread_Sheet.Columns[0].Width = wavefileSpread.Width - wavefileSpread_Sheet.RowHeader.Columns[0].Width - wavefileSpread.VerticalScrollBar.Width;
        }

        /// <summary>
        /// Wired to the sheet's CellChanged event in InitializeComponent.
        /// </summary>
        private void wavefileSpread_Sheet_CellChanged(object sender, SheetViewEventArgs e)
        {
            // Rows filled in code are wrapped in the blocker, so only user edits reach the
            // empty-cell removal prompt below.
            if (Blocker.IsBlocked(BLOCK_STRING)) return;

            // Clearing a cell's text is treated as a request to remove that file;
            // cellValueBeforeEdit, set when editing started, supplies the name for the prompt and
            // the value to restore.
            if (e.Row >= 0 && e.Column >= 0 && string.IsNullOrEmpty(wavefileSpread_Sheet.Cells[e.Row, e.Column].Text))
            {
                // The file's name from before the edit goes into the prompt's placeholder.
                var ask = string.Format(Resources.AreYouSureRemoveOneFile, cellValueBeforeEdit);
                if (MessageBox.Show(Owner, ask, Resources.RemoveFilesTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    // No puts back the text from before the edit.
                    wavefileSpread_Sheet.Cells[e.Row, e.Column].Text = cellValueBeforeEdit;
                }
                else
                {
                    // The active row is captured now because the deferred removal runs later and
                    // then selects the row above the removed one, or row 0.
                    int row = wavefileSpread_Sheet.ActiveRowIndex;
                    // Removal is posted through BeginInvoke instead of being done here, so the row
                    // is not removed while the sheet is still raising CellChanged for that same
                    // cell.
                    InvokeServices.BeginInvoke((InvokeServices.NoArgumentDelegate)delegate
                    {
                        // e.Row is captured by the closure, so the row that was cleared is the one
                        // removed.
                        wavefileSpread_Sheet.RemoveRows(e.Row, 1);
                        // Example: clearing row 3 selects row 2 afterwards. Clearing row 0 keeps
                        // row 0, which SetSelectedRow clamps to -1 if the sheet is now empty.
                        if (row > 0) row--;
                        SetSelectedRow(row);
                    });
                }
            }
            // The saved value applies to a single edit only and is dropped whatever the outcome.
            cellValueBeforeEdit = null;
            // Runs at once, before the posted removal has happened.
            _modeSetting.OnActiveChanged();
            _fixedRateSetting.OnActiveChanged();
        }

        /// <summary>
        /// Wired to EditModeStarting, so it fires before CellChanged for the same edit.
        /// </summary>
        private void wavefileSpread_EditModeStarting(object sender, EditModeStartingEventArgs e)
        {
            // Reads the active cell, which is the cell entering edit mode.
            cellValueBeforeEdit = wavefileSpread_Sheet.ActiveCell.Text;
        }

        /// <summary>
        /// The OK button's DialogResult is OK, so the form closes after this handler unless the
        /// result is reset.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // If the commit throws, the error is reported and DialogResult is reset to None,
                // so the dialog stays open with the user's choices intact.
                _settings.CommitChanges(FileNames, SampleRateMode, FixedRate);
            }
            catch (APException exception)
            {
                // The false argument is passed through to ErrorService unchanged.
                ErrorService.ReportError(exception, false);
                DialogResult = DialogResult.None;
            }
        }

        private void useVariablesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The variables dialog is opened with an empty starting path; a single returned path
            // then goes through the usual duplicate and limit checks in AddFiles.
            var settableVariablesEng = string.Empty;
            // The user-variable set comes from OmManager's statebase.
            using (var dialog = new EditPathWithVariablesDialog(OmManager.Instance.Statebase.UserVariables, settableVariablesEng, false))
            {
                if (dialog.ShowDialog(Owner) == DialogResult.OK)
                {
                    // A path that is already listed, or one that would exceed the cap, is handled
                    // like any other by AddFiles.
                    AddFiles(new[] { dialog.PathValue });
                }
            }
        }

        /// <summary>
        /// Clicking the split button only opens the menu. Adding happens through its items.
        /// </summary>
        private void splitButtonAddFiles_Click(object sender, EventArgs e)
        {
            // The point is relative to the button, so the menu opens just below it, aligned with
            // its left edge.
            apContextMenuStripAddFiles.Show(splitButtonAddFiles, new Point(0, splitButtonAddFiles.Height));
        }

        /// <summary>
        /// The attribute silences a code-analysis rule for this method.
        /// </summary>
        [SuppressMessage("Microsoft.Library", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations", Justification = "False positive.")]
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                // Disposes the container holding the help provider, context menu and image
                // manager.
                components?.Dispose();
                // The handler is detached here because the setting outlives InitializeComponent's
                // components; the null check covers the case where the constructor failed early.
                if (_modeSetting != null)
                {
                    _modeSetting.ValueChanged -= ModeSettingOnValueChanged;
                }
            }

            // The base class finishes its own disposal last.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control. It sets the spread to row selection over several
        /// ranges, trims long paths with an ellipsis, turns off horizontal scrolling, and wires the
        /// CellChanged, EditModeStarting, Paint and Resize handlers that this class depends on.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseWavFilesDialog));
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonMoveUp = new System.Windows.Forms.Button();
            this.buttonMoveDown = new System.Windows.Forms.Button();
            this.openFileDialogWaveFiles = new System.Windows.Forms.OpenFileDialog();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.helpContextProvider = new DalleVex.Components.HelpContextProvider(this.components);
            this.wavefileSpread = new DalleVex.Common.Controls.APSpread();
            this.wavefileSpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitButtonAddFiles = new DalleVex.FenmeVio.Controls.SplitButton();
            this.labelSampleRateMode = new System.Windows.Forms.Label();
            this.settingComboBoxSampleRateMode = new DalleVex.Components.SettingComboBox();
            this.labelFixedRate = new System.Windows.Forms.Label();
            this.settingComboBoxFixedRate = new DalleVex.Components.SettingComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.apContextMenuStripAddFiles = new DalleVex.Components.APContextMenuStrip(this.components);
            this.useVariablesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.browseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageManager1 = new DalleVex.Components.ImageManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.wavefileSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wavefileSpread_Sheet)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.apContextMenuStripAddFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.imageManager1.SetAPImageList(this.buttonOK, "(none)");
            this.helpContextProvider.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonHelp
            // 
            this.imageManager1.SetAPImageList(this.buttonHelp, "(none)");
            this.helpContextProvider.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonDelete
            // 
            this.imageManager1.SetAPImageList(this.buttonDelete, "(none)");
            this.helpContextProvider.SetContextId(this.buttonDelete, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonMoveUp
            // 
            this.imageManager1.SetAPImageList(this.buttonMoveUp, "(none)");
            this.helpContextProvider.SetContextId(this.buttonMoveUp, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            resources.ApplyResources(this.buttonMoveUp, "buttonMoveUp");
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.UseVisualStyleBackColor = true;
            this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
            // 
            // buttonMoveDown
            // 
            this.imageManager1.SetAPImageList(this.buttonMoveDown, "(none)");
            this.helpContextProvider.SetContextId(this.buttonMoveDown, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            resources.ApplyResources(this.buttonMoveDown, "buttonMoveDown");
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.UseVisualStyleBackColor = true;
            this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
            // 
            // openFileDialogWaveFiles
            // 
            this.openFileDialogWaveFiles.CheckFileExists = false;
            this.openFileDialogWaveFiles.CheckPathExists = false;
            this.openFileDialogWaveFiles.DefaultExt = "wav";
            resources.ApplyResources(this.openFileDialogWaveFiles, "openFileDialogWaveFiles");
            this.openFileDialogWaveFiles.Multiselect = true;
            // 
            // buttonCancel
            // 
            this.imageManager1.SetAPImageList(this.buttonCancel, "(none)");
            this.helpContextProvider.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // wavefileSpread
            // 
            resources.ApplyResources(this.wavefileSpread, "wavefileSpread");
            this.wavefileSpread.AllowUserZoom = false;
            this.wavefileSpread.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel1.SetColumnSpan(this.wavefileSpread, 2);
            this.wavefileSpread.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.helpContextProvider.SetContextId(this.wavefileSpread, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.wavefileSpread.EditModeReplace = true;
            this.wavefileSpread.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.wavefileSpread.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.wavefileSpread.HorizontalScrollBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode")));
            this.wavefileSpread.HorizontalScrollBar.Name = "";
            this.wavefileSpread.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.wavefileSpread.HorizontalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex")));
            this.wavefileSpread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.wavefileSpread.Name = "wavefileSpread";
            this.wavefileSpread.RetainSelectionBlock = false;
            this.wavefileSpread.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.wavefileSpread.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.wavefileSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.wavefileSpread_Sheet});
            this.wavefileSpread.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.wavefileSpread.TextTipPolicy = FarPoint.Win.Spread.TextTipPolicy.Fixed;
            this.wavefileSpread.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.wavefileSpread.VerticalScrollBar.Name = "";
            this.wavefileSpread.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.wavefileSpread.VerticalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex1")));
            this.wavefileSpread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.wavefileSpread.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.wavefileSpread.EditModeStarting += new FarPoint.Win.Spread.EditModeStartingEventHandler(this.wavefileSpread_EditModeStarting);
            this.wavefileSpread.Paint += new System.Windows.Forms.PaintEventHandler(this.fpSpread1_Paint);
            this.wavefileSpread.Resize += new System.EventHandler(this.wavefileSpread_Resize);
            // 
            // wavefileSpread_Sheet
            // 
            this.wavefileSpread_Sheet.Reset();
            this.wavefileSpread_Sheet.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.wavefileSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.wavefileSpread_Sheet.ColumnCount = 1;
            this.wavefileSpread_Sheet.RowCount = 0;
            this.wavefileSpread_Sheet.ActiveRowIndex = -1;
            this.wavefileSpread_Sheet.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic;
            this.wavefileSpread_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "File";
            this.wavefileSpread_Sheet.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.wavefileSpread_Sheet.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.wavefileSpread_Sheet.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.wavefileSpread_Sheet.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            textCellType1.StringTrim = System.Drawing.StringTrimming.EllipsisPath;
            this.wavefileSpread_Sheet.Columns.Get(0).CellType = textCellType1;
            this.wavefileSpread_Sheet.Columns.Get(0).Label = "File";
            this.wavefileSpread_Sheet.Columns.Get(0).Locked = false;
            this.wavefileSpread_Sheet.Columns.Get(0).Resizable = false;
            this.wavefileSpread_Sheet.Columns.Get(0).Width = 400F;
            this.wavefileSpread_Sheet.RowHeader.Columns.Default.Resizable = false;
            this.wavefileSpread_Sheet.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.wavefileSpread_Sheet.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.wavefileSpread_Sheet.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.wavefileSpread_Sheet.RowHeader.Rows.Default.Resizable = false;
            this.wavefileSpread_Sheet.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.wavefileSpread_Sheet.Rows.Default.Resizable = false;
            this.wavefileSpread_Sheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.MultiRange;
            this.wavefileSpread_Sheet.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.wavefileSpread_Sheet.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.wavefileSpread_Sheet.SheetCornerStyle.Parent = "HeaderDefault";
            this.wavefileSpread_Sheet.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.wavefileSpread_Sheet_CellChanged);
            this.wavefileSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.wavefileSpread.SetActiveViewport(0, -1, 0);
            // 
            // horizontalDivider1
            // 
            this.helpContextProvider.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.horizontalDivider1.Label = null;
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.helpContextProvider.SetContextId(this.tableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelSampleRateMode, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.wavefileSpread, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxSampleRateMode, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelFixedRate, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxFixedRate, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.helpContextProvider.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.panel1.Controls.Add(this.buttonDelete);
            this.panel1.Controls.Add(this.horizontalDivider1);
            this.panel1.Controls.Add(this.buttonMoveUp);
            this.panel1.Controls.Add(this.buttonMoveDown);
            this.panel1.Controls.Add(this.splitButtonAddFiles);
            this.panel1.Name = "panel1";
            // 
            // splitButtonAddFiles
            // 
            this.imageManager1.SetAPImageList(this.splitButtonAddFiles, "");
            resources.ApplyResources(this.splitButtonAddFiles, "splitButtonAddFiles");
            this.helpContextProvider.SetContextId(this.splitButtonAddFiles, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.splitButtonAddFiles.Name = "splitButtonAddFiles";
            this.splitButtonAddFiles.UseVisualStyleBackColor = true;
            this.splitButtonAddFiles.Click += new System.EventHandler(this.splitButtonAddFiles_Click);
            // 
            // labelSampleRateMode
            // 
            this.imageManager1.SetAPImageList(this.labelSampleRateMode, "(none)");
            resources.ApplyResources(this.labelSampleRateMode, "labelSampleRateMode");
            this.helpContextProvider.SetContextId(this.labelSampleRateMode, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.labelSampleRateMode.Name = "labelSampleRateMode";
            // 
            // settingComboBoxSampleRateMode
            // 
            this.helpContextProvider.SetContextId(this.settingComboBoxSampleRateMode, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.settingComboBoxSampleRateMode.FormattingEnabled = true;
            this.settingComboBoxSampleRateMode.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxSampleRateMode, "settingComboBoxSampleRateMode");
            this.settingComboBoxSampleRateMode.Name = "settingComboBoxSampleRateMode";
            this.settingComboBoxSampleRateMode.Setting = null;
            this.settingComboBoxSampleRateMode.ShowUpownButtons = false;
            // 
            // labelFixedRate
            // 
            this.imageManager1.SetAPImageList(this.labelFixedRate, "(none)");
            resources.ApplyResources(this.labelFixedRate, "labelFixedRate");
            this.helpContextProvider.SetContextId(this.labelFixedRate, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.labelFixedRate.Name = "labelFixedRate";
            // 
            // settingComboBoxFixedRate
            // 
            this.helpContextProvider.SetContextId(this.settingComboBoxFixedRate, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.settingComboBoxFixedRate.FormattingEnabled = true;
            this.settingComboBoxFixedRate.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxFixedRate, "settingComboBoxFixedRate");
            this.settingComboBoxFixedRate.Name = "settingComboBoxFixedRate";
            this.settingComboBoxFixedRate.Setting = null;
            this.settingComboBoxFixedRate.ShowUpownButtons = false;
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.tableLayoutPanel1.SetColumnSpan(this.panel2, 3);
            this.helpContextProvider.SetContextId(this.panel2, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.panel2.Controls.Add(this.buttonOK);
            this.panel2.Controls.Add(this.buttonHelp);
            this.panel2.Controls.Add(this.buttonCancel);
            this.panel2.Name = "panel2";
            // 
            // apContextMenuStripAddFiles
            // 
            this.imageManager1.SetAPImageList(this.apContextMenuStripAddFiles, null);
            this.helpContextProvider.SetContextId(this.apContextMenuStripAddFiles, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.apContextMenuStripAddFiles.CustomImageList = null;
            this.apContextMenuStripAddFiles.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.apContextMenuStripAddFiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.useVariablesToolStripMenuItem,
            this.browseToolStripMenuItem});
            this.apContextMenuStripAddFiles.Name = "apContextMenuStripAddFiles";
            resources.ApplyResources(this.apContextMenuStripAddFiles, "apContextMenuStripAddFiles");
            this.apContextMenuStripAddFiles.SetImageIndex(this.useVariablesToolStripMenuItem, -1);
            this.useVariablesToolStripMenuItem.Name = "useVariablesToolStripMenuItem";
            resources.ApplyResources(this.useVariablesToolStripMenuItem, "useVariablesToolStripMenuItem");
            this.useVariablesToolStripMenuItem.Click += new System.EventHandler(this.useVariablesToolStripMenuItem_Click);
            // 
            // browseToolStripMenuItem
            // 
            this.apContextMenuStripAddFiles.SetImageIndex(this.browseToolStripMenuItem, -1);
            this.browseToolStripMenuItem.Name = "browseToolStripMenuItem";
            resources.ApplyResources(this.browseToolStripMenuItem, "browseToolStripMenuItem");
            this.browseToolStripMenuItem.Click += new System.EventHandler(this.buttonAddFiles_Click);
            // 
            // ChooseWavFilesDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.WavefilesMeas);
            this.Controls.Add(this.tableLayoutPanel1);
            this.KeyPreview = true;
            this.Name = "ChooseWavFilesDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.wavefileSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wavefileSpread_Sheet)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.apContextMenuStripAddFiles.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// One selected block of rows to remove, captured before any removal so its start row
        /// refers to the sheet as it was when the user pressed Delete.
        /// </summary>
        private class RowToDelete : IComparable<RowToDelete>
        {
            /// <summary>
            /// The first row of the block, as it was numbered when the Delete button was pressed.
            /// </summary>
            public int RowNumber { get; private set; }
            /// <summary>
            /// The number of consecutive rows in the block, passed to RemoveRows.
            /// </summary>
            public int RowCount { get; private set; }

            /// <summary>
            /// Built from one selection block's Row and RowCount.
            /// </summary>
            public RowToDelete(int row, int rowCount)
            {
                RowNumber = row;
                RowCount = rowCount;
            }

            /// <summary>
            /// Example: this block starts at 2 and the other at 5, so 5 - 2 = 3 is positive and the
            /// block at 2 sorts after the one at 5. Row indices are small, so the subtraction
            /// cannot overflow.
            /// </summary>
            public int CompareTo(RowToDelete other)
            {
                // descending rather than ascending.
                return other.RowNumber - RowNumber;
            }
        }
    }
}
