/*
 * Shows the reference waveform files held by an IPesqPolqaReferenceFiles object in a two-column
 * grid (file name and sample rate) and lets the user add, remove and reorder them. Connect must
 * run before any toolbar handler, since each one uses the stored object. The grid does not keep
 * its own list. Delete and move build a new name list and assign it back through
 * ReferenceFileNames, while adding goes through LoadReferenceFile or SelectWaveformHandles. When
 * the object raises ReferenceFileNamesChanged, LoadGrid rebuilds the grid from it. Any edit that
 * would mix waveform modes while the object HasData is first confirmed with the user.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.AppServices;
using DalleVex.FenmeVio.Dialogs;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;

using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.Wave;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;


namespace DalleVex.FenmeVio.AnalysisControls {
    internal partial class PesqPolqaAverageControl : UserControl, IConnectableControl {

        /// <summary>
        /// Set by Connect and cleared by Disconnect; every toolbar handler dereferences it without
        /// a null check.
        /// </summary>
        private IPesqPolqaReferenceFiles _referenceFiles;

        public PesqPolqaAverageControl() {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        #region ADD / REMOVE / MOVE waveform files management

        /// <summary>
        /// Sizes the sheet to exactly the number of names, replacing the designer's 64 empty rows.
        /// Row i shows name i and GetSampleRate(i), so grid row index equals list index, which the
        /// delete and move handlers rely on. Buttons are refreshed last because the row count may
        /// have changed.
        /// </summary>
        private void LoadGrid() {
            string[] fileNames = _referenceFiles.ReferenceFileNames;

            apSpread1_Sheet1.RowCount = fileNames.Length;
            for (int i = 0; i < fileNames.Length; i++) {
                apSpread1_Sheet1.Cells[i, 0].Text = fileNames[i];
                apSpread1_Sheet1.Cells[i, 1].Text = _referenceFiles.GetSampleRate(i);
            }
            EnableDisableButtons();
        }

        /// <summary>
        /// Subscribes and then loads at once, so the grid shows the current files without waiting
        /// for the first change event.
        /// </summary>
        public void Connect(IPesqPolqaReferenceFiles referenceFiles) {
            _referenceFiles = referenceFiles;
            _referenceFiles.ReferenceFileNamesChanged += ReferenceFilesOnReferenceFileNamesChanged;
            LoadGrid();
        }

        private void ReferenceFilesOnReferenceFileNamesChanged(object sender, EventArgs eventArgs) {
            LoadGrid();
        }

        /// <summary>
        /// Does nothing when not connected; the grid keeps whatever it last showed.
        /// </summary>
        public void Disconnect() {
            if (_referenceFiles != null) {
                _referenceFiles.ReferenceFileNamesChanged -= ReferenceFilesOnReferenceFileNamesChanged;
                _referenceFiles = null;
            }
        }

        /// <summary>
        /// The hosting code receives this control itself.
        /// </summary>
        public Control UserControl => this;

        /// <summary>
        /// Loads the chosen files one at a time, in the order the dialog returns them. The mode
        /// question is asked only when a file's mode differs and data already exists. Answering No,
        /// or any exception that is not handled, stops the loop, and files loaded before that point
        /// stay loaded. After each successful load, the file's folder is stored under the key named
        /// by BrowseForWaveformsFolderPrefsKeyName.
        /// </summary>
        private void toolStripButtonAdd_Click(object sender, EventArgs e) {

            this.openFileDialog1.InitialDirectory = _referenceFiles.BrowseForWaveformsFolder;
            if (this.openFileDialog1.ShowDialog(this) == DialogResult.OK) {
                foreach (string path in this.openFileDialog1.FileNames) {
                    try {
                        //Open the file, check for right mode.
                        if (!_referenceFiles.ConfirmSameMode(path) && _referenceFiles.HasData)
                            if (MessageBox.Show(this, UserModelResources.ConfirmChangePolqaPesqWaveformFile,
                                                     UserModelResources.ChangeReferenceFileTitle,
                                                     MessageBoxButtons.YesNo, MessageBoxIcon.Question) !=
                                DialogResult.Yes)
                                break;

                        //grab the file name:
                        _referenceFiles.LoadReferenceFile(path, false, false);
                        // GetDirectoryName gives null or empty when the path has no directory
                        // part, and then no preference is stored.
                        string directory = System.IO.Path.GetDirectoryName(path);
                        if (!string.IsNullOrEmpty(directory))
                            SystemPreferences.Instance.StorePreference(_referenceFiles.BrowseForWaveformsFolderPrefsKeyName,
                                                                                  directory, PreferencesType.SystemDirectory);
                    }
                    catch (BlobHandleExistsException blobEx) {
                        // The helper decides whether to replace the existing blob; a false result
                        // stops processing the remaining files.
                        if (!Common.Controls.Utility.HandleBlobExistsExceptionAndDoReplaceIfRequested(blobEx,
                               path))
                            break;
                    }
                    catch (APException apEx) {
                        // The error is reported, and the remaining selected files are skipped.
                        ErrorService.ReportError(apEx, false);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Builds the surviving list from the grid text, not from ReferenceFileNames, which works
        /// because LoadGrid keeps both in the same order. If the first selection block has Row or
        /// RowCount of -1 (the whole sheet), remaining stays empty, so every file is removed. The
        /// mode check runs on what would remain, and declining leaves the list and selection
        /// unchanged.
        /// </summary>
        private void toolStripButtonDelete_Click(object sender, EventArgs e) {
            //Get the selection blocks
            var selections = apSpread1_Sheet1.GetSelections();

            if (selections == null || selections.Length == 0) return;

            // Delete all files selected in the "Available" portion of the file
            // dialog
            if (MessageBox.Show(this, Resources.AreYouSureRemoveFiles,
                                   Resources.RemoveFilesTitle,
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                DialogResult.Yes) {
                //Make a list of all the existing entries.
                var remaining = new List<string>();

                //make sure it's not all
                if (selections[0].Row != -1 && selections[0].RowCount != -1) {

                    for (int i = 0; i < apSpread1_Sheet1.RowCount; i++) {
                        remaining.Add(apSpread1_Sheet1.Cells[i, 0].Text);
                    }

                    // Blocks are removed bottom to top. RemoveRange only shifts rows after the
                    // removed range, so once blocks are sorted by row, highest first, the row numbers of
                    // the blocks still to remove stay valid. For example, with [A,B,C,D] and
                    // blocks {0..0} and {2..3}, removing {2..3} first leaves [A,B], and then
                    // removing {0..0} leaves [B].
                    Array.Sort(selections, (a, b) => b.Row.CompareTo(a.Row));
                    foreach (CellRange selectionBlock in selections) {
                        remaining.RemoveRange(selectionBlock.Row, selectionBlock.RowCount);
                    }

                }

                //check if mode changing
                if (this.IsModeChangingOnDeleteOrReorder(remaining.ToArray()) && _referenceFiles.HasData) {
                    if (MessageBox.Show(this, UserModelResources.ConfirmChangePolqaPesqWaveformFile, UserModelResources.ChangeReferenceFileTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
                        return;

                    }
                }

                //Update the grid.
                _referenceFiles.ReferenceFileNames = remaining.ToArray();

                //And reset the selection back to nothing.
                this.apSpread1_Sheet1.Models.Selection.ClearSelection();
            }


        }

        /// <summary>
        /// For each remaining name, scans waveform blobs for one whose name matches
        /// case-insensitively, so "B.wav" matches a blob named "b.wav". Returns true at the first
        /// match whose mode differs. Names with no matching blob count as no change.
        /// </summary>
        private bool IsModeChangingOnDeleteOrReorder(IEnumerable<string> remaining) {
            foreach (string filename in remaining) {
                foreach (BlobHandle bh in BlobStore.Instance.GetBlobsOfType(BlobType.Waveform)) {
                    if (string.Compare(bh.Name, filename, true) == 0) {
                        WfmBlobInfo newWave = WfmUtil.GetWaveformFileInfoFromBlob(bh);
                        //if the wave is of the right mode, continue
                        if (this._referenceFiles.ConfirmSameMode(newWave.WfmFileInfo)) continue;
                        //otherwise, the wave is a mode mismatch
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// ActiveRowIndex is used directly as the list index. With [A,B,C] and row 2 active,
        /// inserting C at 1 gives [A,C,B,C], and RemoveAt(3) gives [A,C,B]. The active row then
        /// moves to 1 so it follows the moved file.
        /// </summary>
        private void toolStripButtonMoveUp_Click(object sender, EventArgs e) {
            if (apSpread1_Sheet1.ActiveRowIndex <= 0) return;
            int indexnew = apSpread1_Sheet1.ActiveRowIndex;
            int indexold = indexnew - 1;
            try {

                //move within the waveform list.
                var newList = new List<string>(_referenceFiles.ReferenceFileNames);
                newList.Insert(indexold, newList[indexnew]);
                newList.RemoveAt(indexnew + 1);

                //check if mode changing
                if (this.IsModeChangingOnDeleteOrReorder(newList.ToArray()) && _referenceFiles.HasData) {
                    if (MessageBox.Show(this, UserModelResources.ConfirmChangePolqaPesqWaveformFile, UserModelResources.ChangeReferenceFileTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
                        return;

                    }
                }
                _referenceFiles.ReferenceFileNames = newList.ToArray();
                apSpread1_Sheet1.ActiveRowIndex = indexold;

                EnableDisableButtons();
            }
            catch (APException apEx) {
                ErrorService.ReportError(apEx, false);
            }
        }

        /// <summary>
        /// There is no upper-bound check here, because the button is enabled only above the last
        /// row. With [A,B,C] and row 1 active, removing B gives [A,C]; indexnew 2 equals Count, so
        /// B is appended, giving [A,C,B], and the active row becomes 2.
        /// </summary>
        private void toolStripButtonMoveDown_Click(object sender, EventArgs e) {
            if (apSpread1_Sheet1.ActiveRowIndex < 0) return;
            int indexold = apSpread1_Sheet1.ActiveRowIndex;
            int indexnew = indexold + 1;
            try {
                var newList = new List<string>(_referenceFiles.ReferenceFileNames);
                var moveItem = newList[indexold];
                newList.RemoveAt(indexold);
                if (indexnew == newList.Count) {
                    // we're moving the item to the end of the list
                    newList.Add(moveItem);
                }
                else {
                    // otherwise, just insert it where it belongs
                    newList.Insert(indexnew, moveItem);
                }

                //check if mode changing
                if (this.IsModeChangingOnDeleteOrReorder(newList.ToArray()) && _referenceFiles.HasData) {
                    if (MessageBox.Show(this, UserModelResources.ConfirmChangePolqaPesqWaveformFile, UserModelResources.ChangeReferenceFileTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
                        return;

                    }
                }
                _referenceFiles.ReferenceFileNames = newList.ToArray();
                apSpread1_Sheet1.ActiveRowIndex = indexnew;

                
                EnableDisableButtons();
            }
            catch (APException apEx) {
                ErrorService.ReportError(apEx, false);
            }
        }

        #endregion

        /// <summary>
        /// Selection changes alter which buttons make sense, so their enabled state is recomputed.
        /// </summary>
        private void apSpread1_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            this.EnableDisableButtons();
        }

        /// <summary>
        /// Add is disabled once the grid holds 64 files. Delete needs a first selection block with
        /// rows, or RowCount -1 for a whole-column selection, on a non-empty grid. Moving is
        /// allowed only with no selection or a single one-row block, because the move handlers act
        /// on ActiveRowIndex alone.
        /// </summary>
        private void EnableDisableButtons() {
            this.toolStripSplitButtonAdd.Enabled = (this.apSpread1_Sheet1.RowCount < 64);
            var selBlocks = this.apSpread1_Sheet1.GetSelections();
            if (selBlocks.Length > 0)
                this.toolStripButtonDelete.Enabled = (selBlocks[0].RowCount > 0 ||
                                                      selBlocks[0].RowCount == -1) &&
                                                     this.apSpread1_Sheet1.RowCount > 0;
            else
                this.toolStripButtonDelete.Enabled = false;

            //only enable move up/down if there's just one selection, or there's no selection
            bool safeToMove = (selBlocks.Length == 0) || ((selBlocks.Length == 1) && (selBlocks[0].RowCount == 1));

            // Up needs a row above the active one; down needs a row below it.
            this.toolStripButtonMoveUp.Enabled = (this.apSpread1_Sheet1.ActiveRowIndex > 0) & safeToMove;
            this.toolStripButtonMoveDown.Enabled = (this.apSpread1_Sheet1.ActiveRowIndex < this.apSpread1_Sheet1.RowCount - 1) & safeToMove;
        }

        /// <summary>
        /// The dialog's selection is appended to the current handles, so existing files keep their
        /// order ahead of the new ones. Duplicates are not removed here. A true result from
        /// ConfirmProjectFile aborts before anything is applied.
        /// </summary>
        private void toolStripMenuItemChooseWaveformFromProject_Click(object sender, EventArgs e) {
            using (var dialog = new ChooseWaveformsFromProjectDialog()) {
                dialog.GetValidWaveformsFromProjects(_referenceFiles.GetValidWaveformsFromProject());
                if (dialog.ShowDialog(this) == DialogResult.OK) {
                    try {
                        var list = new List<BlobHandle>();
                        var currentSelections = _referenceFiles.ReferenceWaveformHandles;
                        if (currentSelections != null)
                            list.AddRange(currentSelections);

                        list.AddRange(dialog.Selection);

                        if (ConfirmProjectFile(list))
                            return;


                        _referenceFiles.SelectWaveformHandles(list.ToArray());
                    }
                    catch (APException apEx) {
                        ErrorService.ReportError(apEx, false);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true to cancel. When no data is present, it returns false without checking
        /// anything. Otherwise, handles are checked in order, and at the first mode mismatch the
        /// user is asked once: Yes returns false without checking the rest, and No returns true.
        /// </summary>
        private bool ConfirmProjectFile(IEnumerable<BlobHandle> bhList ) {
            if (this._referenceFiles.HasData) {
                foreach (BlobHandle bh in bhList) {
                    WfmFileInfo wfmInfo = WfmUtil.GetWaveformFileInfoFromBlob(bh).WfmFileInfo;
                    //if the wave is of the right mode, continue
                    if (_referenceFiles.ConfirmSameMode(wfmInfo)) continue;
                    //otherwise, the wave is a mode mismatch, so ask whether the mode change is ok
                    if (MessageBox.Show(this,
                                             UserModelResources.ConfirmChangePolqaPesqWaveformFile,
                                             UserModelResources.ChangeReferenceFileTitle,
                                             MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                        DialogResult.Yes)
                        return false;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Rechecked every time the menu opens, so the project entry tracks waveforms added to the
        /// project after connection.
        /// </summary>
        private void toolStripSplitButtonAdd_DropDownOpening(object sender, System.EventArgs e) {
            var haveProjectFiles = this._referenceFiles.ProjectHasValidWaveforms();
            this.toolStripMenuItemChooseWaveformFromProject.Enabled = haveProjectFiles;
        }

        /// <summary>
        /// Clicking the button face opens the same menu as the arrow, so both parts lead to the
        /// same two choices.
        /// </summary>
        private void toolStripSplitButtonAdd_ButtonClick(object sender, System.EventArgs e) {
            this.toolStripSplitButtonAdd.ShowDropDown();
        }

        /// <summary>
        /// proposedSize is ignored. Width is the sum of the column widths including labels, plus
        /// the vertical scrollbar width and 3 pixels. Height is nine times the larger of the first
        /// data row and the header row; for example, a row of 20 and a header of 22 give 198.
        /// </summary>
        public override System.Drawing.Size GetPreferredSize(System.Drawing.Size proposedSize) {
            var width = 0;
            for (int i = 0; i < this.apSpread1_Sheet1.ColumnCount; i++) {
                width += FarpointCells.GetColumnWidthWithLabel(this.apSpread1_Sheet1, i, null, true);
            }
            var height = (int)(9f * Math.Max(this.apSpread1_Sheet1.GetRowHeight(0), this.apSpread1_Sheet1.ColumnHeader.Rows[0].Height));
            return new System.Drawing.Size(width + SystemInformation.VerticalScrollBarWidth + 3, height);
        }

    }
}
