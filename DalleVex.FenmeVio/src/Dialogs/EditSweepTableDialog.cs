/*
 * Shows a grid dialog for viewing and editing a list of sweep points held by a SweepPointsEditor.
 * The editor owns the point data. The dialog only writes the editor's cell strings into the
 * spreadsheet, forwards each user action (insert, delete, clear, reverse, sort, import, export,
 * cell edit) back to the editor, and then rebuilds the whole grid with LoadGrid. LoadGrid runs
 * under a named Blocker so the CellChanged handler ignores the grid writes it makes, and it sets
 * the error markers on OK that UpdateEnabledButtons reads. The second constructor uses an
 * ExternalSweepPointsEditor and shows extra name, pilot tone and WAV controls plus a second grid
 * column. OK commits through the editor, while Cancel asks the editor to confirm discarding
 * changes.
 */
using API = DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.SbServices;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// This dialog displays a grid to edit a sweep definition.
    /// </summary>
    /// <seealso cref="System.Windows.Forms.Form"/>
    internal class EditSweepTableDialog : Form
    {
        #region Constants
        /// <summary>
        /// Key shared by LoadGrid, which holds a Blocker with it while writing to the grid, and by
        /// the CellChanged handler, which does nothing while the key is blocked. This keeps grid
        /// refreshes from being fed back into the editor as user edits.
        /// </summary>
        private const string BLOCK_STRING = "EditSweepPointsBlocker";
        #endregion

        #region Members
        // General Data
        private readonly UserModel.Generators.ISweepPoints sweepParams;
        /// <summary>
        /// Unit references of the sweep, used by ConvertArrayForGrid to format imported X values as
        /// strings without their unit.
        /// </summary>
        private readonly IReferencedValues unitRefs;
        /// <summary>
        /// Source name of the sweep. It labels the first column and is passed as the only column
        /// name to the channel picker during import. When null or empty, the column gets a generic
        /// value label instead.
        /// </summary>
        private readonly string formatColumn;

        /// <summary>
        /// Owns the edit points: every grid change goes through it, and the grid is rebuilt from
        /// it. It is protected so derived dialogs can reach it.
        /// </summary>
        protected readonly SweepPointsEditor _editor;
        /// <summary>
        /// When false, the value column is locked and gray, OnLoad hides the edit buttons and
        /// Cancel, and OK closes without committing anything.
        /// </summary>
        private readonly bool _canEdit;
        /// <summary>
        /// Set only by the external-signal constructor. When false, an editable definition still
        /// has its name box turned into a read-only reading in OnShown.
        /// </summary>
        private readonly bool _createNew;
        /// <summary>
        /// Non-null only when the second constructor was used. It gates the WAV button in
        /// EditControls and the pilot tone and name handling in OnShown and buttonOK_Click.
        /// </summary>
        private readonly UserModel.Measurements.SteppedFrequencySweepDefinition _sweepDefinition;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="EditSweepTableDialog"/> class.
        /// </summary>
        /// <param name="sweepParams">The sweep definition.</param>
        public EditSweepTableDialog(UserModel.Generators.ISweepPoints sweepParams, bool canEdit, SweepPointsEditor editor = null)
        {
            // Must run first so the controls used by every line below exist.
            InitializeComponent();

            // errorProvider2 shows a warning icon for out-of-order points, while errorProvider1
            // keeps its default icon for the blocking empty-table error. Both icons sit to the
            // left of OK.
            errorProvider2.Icon = StaticResources.Warning;
            errorProvider2.SetIconAlignment(buttonOK, ErrorIconAlignment.MiddleLeft);

            errorProvider1.SetIconAlignment(buttonOK, ErrorIconAlignment.MiddleLeft);
            // Replaces the false value set in InitializeComponent, since this line runs after it.
            fpSpreadSweepPoints.RetainSelectionBlock = true;

            Utility.InitializeFileDialogFilter(openFileDialog1, ResourceService.GetString(FileFilter.Delimited));
            Utility.InitializeFileDialogFilter(saveFileDialog1, ResourceService.GetString(FileFilter.RF3));

            // Init the dialog
            this.sweepParams = sweepParams;
            unitRefs = sweepParams.UnitReferences;
            _canEdit = canEdit;
            // Only the value column is locked here. The second column stays unlocked as built and
            // is locked only in OnShown for a non-editable definition.
            fpSpreadSweepPoints_Sheet1.Columns[0].Locked = !canEdit;
            if (!canEdit)
            {
                fpSpreadSweepPoints_Sheet1.Columns[0].ForeColor = SystemColors.GrayText;
            }

            // Editor
            _editor = editor ?? new SweepPointsEditor(sweepParams);

            // Set the column label depending on the parameter type
            formatColumn = sweepParams.SourceName;
            if (!string.IsNullOrEmpty(formatColumn))
            {
                // The label takes the form name (unit string), using the sweep's display unit.
                fpSpreadSweepPoints_Sheet1.Columns[0].Label = string.Format("{0} ({1})", formatColumn, sweepParams.FromToDisplayUnit.GetUnitString());
            }
            else
            {
                fpSpreadSweepPoints_Sheet1.Columns[0].Label = UserModel.Properties.UserModelResources.ColumnHeader_Value;
            }

            // Sizes the columns to their content, considering a limited number of rows.
            fpSpreadSweepPoints.AutosizeColumns(limitRowsToConsider: true);

            // The editor's type decides which extra controls appear. The second grid column,
            // hidden otherwise, carries the header Duration (s).
            bool isExternalEditor = _editor is ExternalSweepPointsEditor;
            labelName.Visible = isExternalEditor;
            settingTextBoxName.Visible = isExternalEditor;
            settingCheckBoxPilotTone.Visible = isExternalEditor;
            settingTextBoxPilotTone.Visible = isExternalEditor;
            settingTextBoxPilotToneDuration.Visible = isExternalEditor;
            buttonCreateWav.Visible = isExternalEditor;
            fpSpreadSweepPoints_Sheet1.Columns[1].Visible = isExternalEditor;

            // Setup user context help for this dialog.
            helpContextProvider1.SetContextId(this, sweepParams.HelpId);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EditSweepTableDialog"/> class.
        /// </summary>
        /// <param name="sweepDefinition">The sweep definition.</param>
        /// <param name="createNew">Flag indicating if this is a new external signal</param>
        public EditSweepTableDialog(UserModel.Measurements.SteppedFrequencySweepDefinition sweepDefinition, bool createNew, bool canEdit = true)
            : this(sweepDefinition, canEdit, new ExternalSweepPointsEditor(sweepDefinition, createNew))
        {
            // These are assigned after the chained constructor has run, so during that constructor
            // both fields still hold their defaults of false and null.
            _createNew = createNew;
            _sweepDefinition = sweepDefinition;

            // The chained constructor always passes an ExternalSweepPointsEditor, so this cast
            // holds.
            var editor = (ExternalSweepPointsEditor)_editor;

            settingTextBoxName.Text = _sweepDefinition.Name;
            // Editable definitions bind the text boxes to the editor's settings. Otherwise only
            // display text is filled in: the settings' text when a pilot tone is included, or else
            // an empty reading formatted from NaN in Hz or seconds.
            if (sweepDefinition.CanEdit)
            {
                settingTextBoxPilotTone.Setting = editor.PilotToneFreqSetting;
                settingTextBoxPilotToneDuration.Setting = editor.PilotToneDurationSetting;
            }
            else
            {
                settingTextBoxPilotTone.Text = sweepDefinition.IncludePilotTone ? editor.PilotToneFreqSetting.Text : UnitServices.GetString(ReferencedValues.Empty, double.NaN, Unit.Hz, Unit.Hz);
                settingTextBoxPilotToneDuration.Text = sweepDefinition.IncludePilotTone ? editor.PilotToneDurationSetting.Text : UnitServices.GetString(ReferencedValues.Empty, double.NaN, Unit.Second, Unit.Second);
            }
            // The check box is bound in both cases; OnShown disables it for non-editable
            // definitions.
            settingCheckBoxPilotTone.Setting = editor.UsingPilotToneSetting;
        }

        /// <summary>
        /// Lists the edit controls in their top-to-bottom stacking order; OnLoad uses it to close
        /// the gaps left by hidden controls. The WAV button is included only for the
        /// external-signal form. Derived dialogs may override the set or its order.
        /// </summary>
        protected virtual IEnumerable<Control> EditControls
        {
            get
            {
                yield return buttonInsertAbove;
                yield return buttonInsertBelow;
                yield return buttonDelete;
                yield return buttonClear;
                yield return buttonReorder;
                yield return buttonSort;
                yield return horizontalDivider1;
                yield return buttonImport;
                yield return buttonExport;
                if (_sweepDefinition != null)
                {
                    yield return buttonCreateWav;
                }
            }
        }

        #endregion

        #region Methods
        // Dialog events

        /// <summary>
        /// Raises the <see cref="Form.Load" /> event.
        /// </summary>
        /// <param name="e">An <see cref="EventArgs" /> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // If read-only, don't show the buttons that can modify the table.
            buttonInsertAbove.Visible = _canEdit;
            buttonInsertBelow.Visible = _canEdit;
            buttonDelete.Visible = _canEdit;
            buttonClear.Visible = _canEdit;
            buttonReorder.Visible = _canEdit;
            buttonSort.Visible = _canEdit;
            horizontalDivider1.Visible = _canEdit;
            buttonImport.Visible = _canEdit;
            buttonCancel.Visible = _canEdit;
            // A read-only dialog keeps only a Close button, which closes through buttonOK_Click
            // without committing.
            buttonOK.Text = _canEdit ? Properties.Resources.ButtonOK : Properties.Resources.ButtonClose;
            // Stacks the visible controls from the top of the first control in the list. Each
            // visible control moves to the running top, and the next top becomes its bottom plus
            // its vertical margin; hidden controls take no space. Example: first at 10, height 23,
            // margins 3 and 3, so the next visible one lands at 39.
            int top = -1;
            foreach (Control c in EditControls)
            {
                if (top == -1)
                    top = c.Top;
                if (c.Visible)
                {
                    c.Top = top;
                    top = c.Bottom + c.Margin.Vertical;
                }
            }

            // LoadGrid fills the rows and the error markers from the editor before the widths are
            // adjusted below.
            if (_editor != null)
            {
                // Load the grid
                LoadGrid();
            }

            // Widen the left margin for the line number indicator to make room for up to 65535 lines
            // Widen the form to contain the wider margin
            using (var g = Graphics.FromHwnd(Handle))
            {
                // Measures the text 65535, the same row limit UpdateEnabledButtons enforces for
                // inserts. The row header is then made 10 percent wider than that text.
                var textSize = g.MeasureString(65535.ToString(), fpSpreadSweepPoints.Font);

                var originalIndicatorWidth = fpSpreadSweepPoints_Sheet1.RowHeader.Columns[0].Width;
                fpSpreadSweepPoints_Sheet1.RowHeader.Columns[0].Width = (float)(textSize.Width * 1.1); // add just a bit of padding
                // Example: header 40 wide and text 50 wide gives a new width of 55, so the
                // increase is 15. The form grows by 15 and the value column shrinks by 15 before
                // it is resized to its label below.
                var increaseWidth = (int)(fpSpreadSweepPoints_Sheet1.RowHeader.Columns[0].Width - originalIndicatorWidth);

                // Widen the form according to the amount the indicator column widened
                var newFormWidth = Width + increaseWidth;
                fpSpreadSweepPoints_Sheet1.Columns[0].Width -= increaseWidth;
                // Raising MinimumSize together with Width keeps the user from shrinking the form
                // below the wider layout.
                MinimumSize = new Size(newFormWidth, MinimumSize.Height);
                Width = newFormWidth;
            }

            // Re-adjust the format column to fit its label
            fpSpreadSweepPoints_Sheet1.Columns[0].Width = (float)fpSpreadSweepPoints_Sheet1.GetColumnWidthWithLabel(0, fpSpreadSweepPoints.Font, isAllHeaders: true);

            // Restore window preferences
            WindowUtilities.RestoreWindowPreferences(this, Name);

            // Put the focus on the spread control in this dialog.
            fpSpreadSweepPoints.Focus();

            // Set a larger maximum size (because the grid normally auto-shrinks when sorting)
            if (_editor != null)
            {
                // Maximum width equals the minimum width, so only the height can grow, up to three
                // times the form's default height.
                MaximumSize = new Size(MinimumSize.Width, DefaultSize.Height * 3);
            }
        }

        /// <summary>
        /// Raises the <see cref="Form.FormClosed" /> event.
        /// </summary>
        /// <param name="e">A <see cref="FormClosedEventArgs" /> that contains the event data.</param>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Save window preferences.
            WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.User);

            // Preferences are saved under the form's Name, the same key OnLoad restores from.
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Loads the grid from <see cref="sweepParams"/>.
        /// </summary>
        private void LoadGrid()
        {
            // Set the row count to the right size.
            using (new Blocker(BLOCK_STRING))
            {
                // All cell strings are gathered into one rows-by-columns array and written with a
                // single SetArray call. The row count is set first so the array fits.
                if (_editor.NumEditPoints > 0)
                {
                    // The editor's ColumnCount sets the array width. For a plain editor the second
                    // grid column stays hidden either way.
                    string[,] values = new string[_editor.NumEditPoints, _editor.ColumnCount];

                    for (int row = 0; row < _editor.NumEditPoints; row++)
                    {
                        for (int col = 0; col < _editor.ColumnCount; col++)
                        {
                            values[row, col] = _editor.GetCellValue(row, col);
                        }
                    }
                    fpSpreadSweepPoints_Sheet1.RowCount = _editor.NumEditPoints;
                    fpSpreadSweepPoints_Sheet1.SetArray(0, 0, values);
                }
                else
                {
                    // With no edit points the grid becomes empty instead of keeping the 16 rows it
                    // was created with.
                    fpSpreadSweepPoints_Sheet1.RowCount = 0;
                }

                // Both markers are cleared first so only the current state shows. Fewer than two
                // real points raises the error; otherwise out-of-order points raise only the
                // warning. Example: one point gives the error, and three unordered points give
                // just the warning, which does not disable OK.
                errorProvider1.SetError(buttonOK, "");
                errorProvider2.SetError(buttonOK, "");

                if (_editor.NumRealPoints < 2)
                {
                    errorProvider1.SetError(buttonOK, ResourceService.GetString(API.APError.Values_Cannot_be_Empty));
                }
                else if (!_editor.ArePointsInOrder)
                {
                    errorProvider2.SetError(buttonOK, Properties.Resources.SweepPointsOutOfOrder);
                }

                fpSpreadSweepPoints.AutosizeColumns(limitRowsToConsider: true);
                // Refreshes the buttons from the new row count and error markers.
                UpdateEnabledButtons();
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            InsertPointAfterSelection();
        }

        /// <summary>
        /// ProcessSelection gives the first selected row and the number of selected rows, and the
        /// new point goes after the last selected row. Example: rows 2 to 4 selected give idxMin 2
        /// and range 3, so the call is InsertPoint(false, 4). The editor returns the row where the
        /// point landed.
        /// </summary>
        private void InsertPointAfterSelection()
        {
            int idxMin;
            int range;
            APSheetView.ProcessSelection(fpSpreadSweepPoints_Sheet1, _editor.NumEditPoints, out idxMin, out range);
            var insertedRow = _editor.InsertPoint(false, idxMin + range - 1);
            ShowNewGridPoints(insertedRow);
        }

        /// <summary>
        /// Inserts relative to the first selected row with the flag set to true. This is the path
        /// used by the insert-above button and menu item.
        /// </summary>
        private void InsertPoint()
        {
            int idxMin;
            int range;
            APSheetView.ProcessSelection(fpSpreadSweepPoints_Sheet1, _editor.NumEditPoints, out idxMin, out range);
            var insertedRow = _editor.InsertPoint(true, idxMin);
            ShowNewGridPoints(insertedRow);
        }

        /// <summary>
        /// Rebuilds the grid, then makes the given row the active and sole selected cell in the
        /// first column. It scrolls that cell into view at the bottom and returns focus to the grid
        /// so keyboard editing continues there.
        /// </summary>
        private void ShowNewGridPoints(int insertedRow)
        {
            // Remake the grid and keep the focus there and such.
            LoadGrid();
            fpSpreadSweepPoints_Sheet1.SetActiveCell(insertedRow, 0);
            fpSpreadSweepPoints_Sheet1.Models.Selection.SetSelection(insertedRow, 0, 1, 1);
            fpSpreadSweepPoints.ShowActiveCell(VerticalPosition.Bottom, HorizontalPosition.Left);
            fpSpreadSweepPoints.Focus();
            UpdateEnabledButtons();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            DeleteSelectedRows();
        }

        /// <summary>
        /// After the range is removed, the row that followed it sits at idxMin, so that row gets
        /// selected. When the deleted rows were at the end, the index is clamped to the new last
        /// row. Example: 5 points with rows 3 and 4 deleted leaves 3 points, and min(3, 2) selects
        /// row 2.
        /// </summary>
        private void DeleteSelectedRows()
        {
            int idxMin;
            int range;
            APSheetView.ProcessSelection(fpSpreadSweepPoints_Sheet1, _editor.NumEditPoints, out idxMin, out range);
            var insertedIndex = idxMin;

            _editor.RemoveRange(idxMin, range);

            // Select one grid point
            insertedIndex = Math.Min(insertedIndex, _editor.NumEditPoints - 1);
            ShowNewGridPoints(insertedIndex);
        }

        /// <summary>
        /// Only results whose X unit fits the sweep are offered, and a message is shown when none
        /// remain. A single Array31 result is taken directly as channel 0. Any other case opens the
        /// channel picker, which previews through ConvertArrayForGrid, and cancelling it leaves the
        /// table unchanged.
        /// </summary>
        private void buttonImport_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(Owner) == DialogResult.OK)
            {
                var results = GetCompatibleResults(openFileDialog1.FileName);
                if (results.Count == 0)
                {
                    MessageBox.Show(Owner, string.Format(Properties.Resources.DataIncompatibleUnits, openFileDialog1.FileName), Properties.Resources.CannotImportData, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                ImportDataResult result;
                int selectedChannel;
                if (results.Count == 1 && results[0].ResultType == ImportResultType.Array31)
                {
                    result = results[0];
                    selectedChannel = 0;
                }
                else
                {
                    var dlg = new ImportDataChannelDialog(results, new[] { formatColumn }, ConvertArrayForGrid, null);
                    if (dlg.ShowDialog(Owner) != DialogResult.OK)
                    {
                        return;
                    }
                    result = dlg.SelectedResult;
                    selectedChannel = dlg.SelectedChannel;
                }

                _editor.Import(result, selectedChannel);
                LoadGrid();
            }
        }

        /// <summary>
        /// Runs DataImport inside a modal wait dialog with a marquee bar, reading only the first
        /// sheet without requiring a Y axis. A captured exception is unwrapped from
        /// TargetInvocationException. APException and CancelException are rethrown as they are, and
        /// anything else is wrapped as Cannot_read_file. APExceptions are reported here and a
        /// cancel is dropped, so both end with the empty list being returned.
        /// </summary>
        private List<ImportDataResult> GetCompatibleResults(string filename)
        {
            var compatibleResults = new List<ImportDataResult>();
            IEnumerable<ImportDataResult> allResults = null;
            try
            {
                using (var waitDialog = new WaitForBlockingContextDialog(reportProgress =>
                {
                    allResults = DataImport.ImportData(
                        filename,
                        _ => { },
                        reportProgress,
                        onlyFirstSheet: true,
                        requireYAxis: false);
                }))
                {
                    waitDialog.StartPosition = FormStartPosition.CenterParent;
                    waitDialog.ProgressStyle = ProgressBarStyle.Marquee;
                    waitDialog.ShowDialog(Owner);
                    if (waitDialog.Exception != null)
                    {
                        Exception exception = waitDialog.Exception;
                        if (exception is TargetInvocationException)
                            exception = exception.InnerException;
                        if (exception is API.APException)
                            throw exception;
                        if (exception is CancelException)
                            throw exception;
                        throw API.ApiExtensions.MakeException(API.APError.Cannot_read_file, exception);
                    }
                }

                // If the loaded file contains data of the same family as format selected, maybe it is the results of a sweep and we can just use it.
                if (allResults != null)
                {
                    foreach (var result in allResults)
                    {
                        // A result is kept only when its X unit shares a unit family with the
                        // sweep's display unit.
                        if (sweepParams.FromToDisplayUnit.IsInSameFamily(result.XUnit))
                        {
                            compatibleResults.Add(result);
                        }
                    }
                }
            }
            catch (API.APException ex)
            {
                ErrorService.ReportError(ex, false);
            }
            catch (CancelException)
            { }
            return compatibleResults;
        }

        /// <summary>
        /// Converts a data array to the proper format for the table
        /// </summary>
        /// <param name="array"></param>
        /// <param name="unitStrX"></param>
        /// <param name="unitStrY"></param>
        /// <param name="ch"></param>
        /// <returns></returns>
        private string[,] ConvertArrayForGrid(OmDataArray array, string unitStrX, string unitStrY, int ch)
        {
            //  Convert to straight array and load the grid
            if (array.Length > 0)
            {
                // Builds a single-column grid of X values formatted in the sweep's display unit
                // without unit text. This is the preview format the channel picker shows.
                string[,] grid = new string[array.Length, 1];
                for (int n = 0; n < array.Length; n++)
                {
                    // NaN X values become empty cells.
                    grid[n, 0] = double.IsNaN(array.XValues[n]) ? "" : unitRefs.GetStringWithoutUnit(array.XValues[n], sweepParams.FromToDisplayUnit, sweepParams.FromToDisplayUnit);
                }
                return grid;
            }
            else
            {
                // An empty array yields a 0-by-0 grid.
                return new string[0, 0];
            }

        }

        /// <summary>
        /// The editor writes the file from inside a modal wait dialog owned by the main form.
        /// Captured exceptions are unwrapped, kept when already an APException, and otherwise
        /// wrapped as Unable_to_write_file. Each failure is reported, and the dialog stays open.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog(Owner) == DialogResult.OK)
            {
                // Try to export the file.
                try
                {
                    using (var waitDialog = new WaitForBlockingContextDialog(reportProgress =>
                    {
                        _editor.Export(saveFileDialog1.FileName, reportProgress);
                    }))
                    {
                        waitDialog.StartPosition = FormStartPosition.CenterParent;
                        waitDialog.ShowDialog(InstanceMgr.MainForm);
                        if (waitDialog.Exception != null)
                        {
                            Exception exception = waitDialog.Exception;
                            if (exception is TargetInvocationException)
                                exception = exception.InnerException;
                            if (exception is API.APException)
                                throw exception;
                            throw API.ApiExtensions.MakeException(API.APError.Unable_to_write_file, exception);
                        }
                    }
                }
                catch (API.APException ex)
                {
                    ErrorService.ReportError(ex, false);
                }
                catch (Exception ex)
                {
                    ErrorService.ReportError(API.ApiExtensions.MakeException(API.APError.Unable_to_write_file, ex), false);
                }
            }
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            // Empties the editor's points; LoadGrid then shows the empty-table error, which
            // disables OK.
            _editor.Clear();
            LoadGrid();
        }

        private void buttonReorder_Click(object sender, EventArgs e)
        {
            // Reverses the point order in the editor. It is enabled only with at least two real
            // points.
            _editor.Reverse();
            LoadGrid();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        /// <summary>
        /// Ignored while LoadGrid holds the blocker. The editor's previous string for the cell is
        /// captured before the new text is handed over, so it can be written back if the editor
        /// throws an APException. The grid is rebuilt only when the editor reports a change, so
        /// formatting and error markers follow the accepted value.
        /// </summary>
        private void fpSpreadSweepPoints_Sheet1_CellChanged(object sender, SheetViewEventArgs e)
        {
            if (!Blocker.IsBlocked(BLOCK_STRING))
            {
                var text = fpSpreadSweepPoints_Sheet1.Cells[e.Row, e.Column].Text;
                var cachedCellValue = _editor.GetCellValue(e.Row, e.Column);
                try
                {
                    var changed = _editor.TryEditCellValue(e.Row, e.Column, text);
                    if (changed)
                    {
                        LoadGrid();
                    }
                }
                catch (API.APException ex)
                {
                    ErrorService.ReportError(ex, false);
                    // Keep last value
                    fpSpreadSweepPoints_Sheet1.Cells[e.Row, e.Column].Text = cachedCellValue;
                }
            }
        }

        private void fpSpreadSweepPoints_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateEnabledButtons();
        }

        /// <summary>
        /// Uses two counts. Grid rows include every edit point, while NumRealPoints excludes the
        /// pilot tone point, so clear needs any row but reverse and sort need two real points.
        /// Inserting is allowed only below 65535 rows. Delete and insert-above need a selected
        /// range. Export and the WAV button need at least one real point, in order. Derived dialogs
        /// may override these rules.
        /// </summary>
        protected virtual void UpdateEnabledButtons()
        {
            var numTotalPoints = fpSpreadSweepPoints_Sheet1.RowCount;
            var numRealPoints = _editor.NumRealPoints; // Excludes the pilot tone point, which may not be present in all cases
            var enabled = _editor.CanEdit;

            buttonExport.Enabled = numRealPoints > 0 && _editor.ArePointsInOrder;

            buttonClear.Enabled = enabled && numTotalPoints > 0;
            clearToolStripMenuItem.Enabled = enabled && numTotalPoints > 0;

            buttonReorder.Enabled = enabled && numRealPoints > 1;
            reversePointOrderToolStripMenuItem.Enabled = enabled && numRealPoints > 1;

            buttonSort.Enabled = enabled && numRealPoints > 1;
            sortPointsToolStripMenuItem.Enabled = enabled && numRealPoints > 1;

            buttonInsertBelow.Enabled = enabled && numTotalPoints < 65535;
            insertPointBelowToolStripMenuItem.Enabled = enabled && numTotalPoints < 65535;

            int idxMin;
            int range;
            APSheetView.ProcessSelection(fpSpreadSweepPoints_Sheet1, _editor.NumEditPoints, out idxMin, out range);
            buttonDelete.Enabled = enabled && (range > 0);
            deletePointToolStripMenuItem.Enabled = enabled && (range > 0);

            buttonInsertAbove.Enabled = enabled && range > 0 && numTotalPoints < 65535;
            insertPointAboveToolStripMenuItem.Enabled = enabled && (range > 0) && numTotalPoints < 65535;

            buttonCreateWav.Enabled = buttonExport.Enabled;

            // OK depends only on errorProvider1, so the out-of-order warning on errorProvider2
            // never blocks it.
            buttonOK.Enabled = errorProvider1.GetError(buttonOK).Length == 0;
        }

        private void deletePointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdateSelectionOnContextMenuClick();
            DeleteSelectedRows();
        }

        /// <summary>
        /// Maps the menu's screen location to a cell of the grid's first viewport. If that cell
        /// lies outside the current selection, or there is none, the selection becomes just that
        /// cell. Otherwise the range is kept so the menu acts on all of it. This runs when the menu
        /// opens and again before each item's action.
        /// </summary>
        private void UpdateSelectionOnContextMenuClick()
        {
            // Get point where the context menu was show.
            Point pointInFpSpread = fpSpreadSweepPoints.PointToClient(contextMenuStrip1.Location);
            CellRange cr = fpSpreadSweepPoints.GetCellFromPixel(0, 0, pointInFpSpread.X, pointInFpSpread.Y);

            // Only set the selection to the click point if the user didn't right click on an existing selection range.
            CellRange curSelection = fpSpreadSweepPoints_Sheet1.GetSelection(0);
            if (curSelection == null || !curSelection.Contains(cr))
                fpSpreadSweepPoints_Sheet1.Models.Selection.SetSelection(cr.Row, cr.Column, 1, 1);
            UpdateEnabledButtons();
        }

        private void addPointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdateSelectionOnContextMenuClick();
            InsertPointAfterSelection();
        }

        private void buttonInsert_Click(object sender, EventArgs e)
        {
            InsertPoint();
        }

        private void insertPointAboveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdateSelectionOnContextMenuClick();
            InsertPoint();
        }

        /// <summary>
        /// Read-only dialogs just close. Otherwise the name box text is used, falling back to the
        /// definition's name or an empty string, and the editor confirms and commits. A false
        /// result or any exception sets DialogResult to None, which keeps the form open despite
        /// OK's button result. Non-AP errors are reported as Cannot_preview_invalid_sweep after the
        /// active cell is shown and focused.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!_canEdit)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            try
            {
                string name = settingTextBoxName.Text;
                if (string.IsNullOrEmpty(name))
                {
                    name = _sweepDefinition != null ? _sweepDefinition.Name : string.Empty;
                }

                if (!_editor.ConfirmAndCommitChanges(Owner, name))
                {
                    DialogResult = DialogResult.None;
                }
            }
            catch (Exception ex)
            {
                DialogResult = DialogResult.None;
                fpSpreadSweepPoints.ShowActiveCell(VerticalPosition.Bottom, HorizontalPosition.Left);
                fpSpreadSweepPoints.Focus();
                var casted_ex = ex as API.APException ?? API.ApiExtensions.MakeException(API.APError.Cannot_preview_invalid_sweep, ex);
                ErrorService.ReportError(casted_ex, false);
            }
        }

        /// <summary>
        /// Only closes by the user, or closes with no stated reason, are checked, and only when the
        /// result is Cancel. The editor decides whether to keep the form open, and an APException
        /// during that check also keeps it open.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.None || e.CloseReason == CloseReason.UserClosing)
            {
                if (DialogResult == DialogResult.Cancel)
                {
                    try
                    {
                        e.Cancel = _editor.ConfirmCancelChanges(this);
                    }
                    catch (API.APException ex)
                    {
                        ErrorService.ReportError(ex, false);
                        e.Cancel = true;
                    }
                }
            }
            base.OnFormClosing(e);
        }

        private void buttonSort_Click(object sender, EventArgs e)
        {
            // Sorts the points in the editor. LoadGrid then drops the out-of-order warning once
            // the points are in order.
            _editor.Sort();
            LoadGrid();
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            UpdateSelectionOnContextMenuClick();
        }

        /// <summary>
        /// Changes only these buttons. The context menu items and export keep whatever state
        /// UpdateEnabledButtons last gave them.
        /// </summary>
        protected void SetEditButtonsEnabled(bool enabled)
        {
            buttonClear.Enabled = enabled;
            buttonDelete.Enabled = enabled;
            buttonImport.Enabled = enabled;
            buttonInsertAbove.Enabled = enabled;
            buttonInsertBelow.Enabled = enabled;
            buttonReorder.Enabled = enabled;
            buttonSort.Enabled = enabled;
        }

        /// <summary>
        /// Acts only for the external-signal form. A non-editable definition gets a disabled check
        /// box, read-only readings in place of its three text settings, disabled edit buttons and
        /// every grid column locked. An editable existing definition keeps only its name read-only,
        /// so a name can be typed only when creating.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (_sweepDefinition == null)
            {
                return;
            }

            if (!_sweepDefinition.CanEdit)
            {
                settingCheckBoxPilotTone.Enabled = false;

                Utility.ReplaceControlWithReading(settingTextBoxName);
                Utility.ReplaceControlWithReading(settingTextBoxPilotTone);
                Utility.ReplaceControlWithReading(settingTextBoxPilotToneDuration);

                SetEditButtonsEnabled(false);

                for (int i = 0; i < fpSpreadSweepPoints_Sheet1.ColumnCount; i++)
                {
                    fpSpreadSweepPoints_Sheet1.Columns[i].Locked = true;
                }
            }
            else if (!_createNew)
            {
                Utility.ReplaceControlWithReading(settingTextBoxName);
            }
        }

        /// <summary>
        /// Builds a sweep definition from the current edits and opens the WAV dialog with it. The
        /// button is shown only for the external editor, which makes the cast hold. An APException
        /// raised while building or showing is reported.
        /// </summary>
        private void buttonCreateWav_Click(object sender, EventArgs e)
        {
            try
            {
                var editor = (ExternalSweepPointsEditor)_editor;
                var sweepDefinition = editor.GetEditedSweepDefinition();
                using (var dlg = new CreateWavDialog(sweepDefinition))
                {
                    dlg.ShowDialog(Owner);
                }
            }
            catch (API.APException ex)
            {
                ErrorService.ReportError(ex, false);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds the non-visual components created with it; Dispose releases them.
        /// </summary>
        private IContainer components;
        private ImageManager imageManager1;
        private HelpContextProvider helpContextProvider1;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private APContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem deletePointToolStripMenuItem;
        private ToolStripMenuItem clearToolStripMenuItem;
        private ToolStripMenuItem reversePointOrderToolStripMenuItem;
        private ToolStripMenuItem insertPointAboveToolStripMenuItem;
        private ToolStripMenuItem insertPointBelowToolStripMenuItem;
        /// <summary>
        /// Carries the blocking empty-table error that disables OK; LoadGrid sets it.
        /// </summary>
        private ErrorProvider errorProvider1;
        private ToolStripMenuItem sortPointsToolStripMenuItem;
        /// <summary>
        /// Carries the out-of-order warning, which leaves OK enabled.
        /// </summary>
        private ErrorProvider errorProvider2;
        /// <summary>
        /// The sheet and these buttons are protected so derived dialogs can reach them.
        /// </summary>
        protected SheetView fpSpreadSweepPoints_Sheet1;
        protected Button buttonOK;
        protected Button buttonHelp;
        protected Button buttonCancel;
        private Button buttonInsertBelow;
        private Button buttonDelete;
        private HorizontalDivider horizontalDivider1;
        private Button buttonExport;
        private Button buttonImport;
        private Button buttonClear;
        private Button buttonReorder;
        /// <summary>
        /// The point grid. Its first column holds point values and its optional second column holds
        /// durations.
        /// </summary>
        private APSpread fpSpreadSweepPoints;
        private Button buttonInsertAbove;
        private Button buttonSort;
        private ApTableLayoutPanel apTableLayoutPanel2;
        private ApTableLayoutPanel apTableLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label labelName;
        private SettingTextBox settingTextBoxName;
        private SettingCheckBox settingCheckBoxPilotTone;
        private SettingTextBox settingTextBoxPilotTone;
        private SettingTextBox settingTextBoxPilotToneDuration;
        private Button buttonCreateWav;
        private FlowLayoutPanel panelButtons;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container only on an explicit dispose, before the base form
            // disposes.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the grid spans ten rows of the inner table beside a column of edit
        /// buttons. The context menu items reuse the buttons' click handlers, and OK and Cancel
        /// carry OK and Cancel dialog results. The sheet starts with two 110-wide text columns and
        /// 16 rows that LoadGrid replaces, and both file dialogs default to the csv extension.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditSweepTableDialog));
            DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new DefaultFocusIndicatorRenderer();
            DefaultScrollBarRenderer defaultScrollBarRenderer1 = new DefaultScrollBarRenderer();
            DefaultScrollBarRenderer defaultScrollBarRenderer2 = new DefaultScrollBarRenderer();
            TextCellType textCellType1 = new TextCellType();
            TextCellType textCellType2 = new TextCellType();
            buttonOK = new Button();
            buttonHelp = new Button();
            contextMenuStrip1 = new APContextMenuStrip(components);
            insertPointAboveToolStripMenuItem = new ToolStripMenuItem();
            insertPointBelowToolStripMenuItem = new ToolStripMenuItem();
            deletePointToolStripMenuItem = new ToolStripMenuItem();
            clearToolStripMenuItem = new ToolStripMenuItem();
            reversePointOrderToolStripMenuItem = new ToolStripMenuItem();
            sortPointsToolStripMenuItem = new ToolStripMenuItem();
            buttonInsertBelow = new Button();
            buttonDelete = new Button();
            buttonExport = new Button();
            buttonImport = new Button();
            buttonClear = new Button();
            buttonReorder = new Button();
            buttonInsertAbove = new Button();
            openFileDialog1 = new OpenFileDialog();
            helpContextProvider1 = new HelpContextProvider(components);
            buttonCancel = new Button();
            fpSpreadSweepPoints = new APSpread();
            fpSpreadSweepPoints_Sheet1 = new SheetView();
            horizontalDivider1 = new HorizontalDivider();
            buttonSort = new Button();
            apTableLayoutPanel1 = new ApTableLayoutPanel();
            panelButtons = new FlowLayoutPanel();
            apTableLayoutPanel2 = new ApTableLayoutPanel();
            buttonCreateWav = new Button();
            flowLayoutPanel2 = new FlowLayoutPanel();
            labelName = new System.Windows.Forms.Label();
            settingTextBoxName = new SettingTextBox();
            settingCheckBoxPilotTone = new SettingCheckBox();
            settingTextBoxPilotTone = new SettingTextBox();
            settingTextBoxPilotToneDuration = new SettingTextBox();
            saveFileDialog1 = new SaveFileDialog();
            imageManager1 = new ImageManager(components);
            errorProvider1 = new ErrorProvider(components);
            errorProvider2 = new ErrorProvider(components);
            contextMenuStrip1.SuspendLayout();
            ((ISupportInitialize)fpSpreadSweepPoints).BeginInit();
            ((ISupportInitialize)fpSpreadSweepPoints_Sheet1).BeginInit();
            apTableLayoutPanel1.SuspendLayout();
            panelButtons.SuspendLayout();
            apTableLayoutPanel2.SuspendLayout();
            flowLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)errorProvider1).BeginInit();
            ((ISupportInitialize)errorProvider2).BeginInit();
            SuspendLayout();
            // 
            // buttonOK
            // 
            imageManager1.SetAPImageList(buttonOK, "(none)");
            helpContextProvider1.SetContextId(buttonOK, default(UserModel.HelpContextId));
            buttonOK.DialogResult = DialogResult.OK;
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.Name = "buttonOK";
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // 
            // buttonHelp
            // 
            imageManager1.SetAPImageList(buttonHelp, "(none)");
            helpContextProvider1.SetContextId(buttonHelp, default(UserModel.HelpContextId));
            resources.ApplyResources(buttonHelp, "buttonHelp");
            buttonHelp.Name = "buttonHelp";
            buttonHelp.Click += new EventHandler(buttonHelp_Click);
            // 
            // contextMenuStrip1
            // 
            imageManager1.SetAPImageList(contextMenuStrip1, null);
            helpContextProvider1.SetContextId(contextMenuStrip1, default(UserModel.HelpContextId));
            contextMenuStrip1.CustomImageList = null;
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                insertPointAboveToolStripMenuItem,
                insertPointBelowToolStripMenuItem,
                deletePointToolStripMenuItem,
                clearToolStripMenuItem,
                reversePointOrderToolStripMenuItem,
                sortPointsToolStripMenuItem});
            contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(contextMenuStrip1, "contextMenuStrip1");
            contextMenuStrip1.Opening += new CancelEventHandler(contextMenuStrip1_Opening);
            // 
            // insertPointAboveToolStripMenuItem
            // 
            contextMenuStrip1.SetImageIndex(insertPointAboveToolStripMenuItem, -1);
            insertPointAboveToolStripMenuItem.Name = "insertPointAboveToolStripMenuItem";
            resources.ApplyResources(insertPointAboveToolStripMenuItem, "insertPointAboveToolStripMenuItem");
            insertPointAboveToolStripMenuItem.Click += new EventHandler(insertPointAboveToolStripMenuItem_Click);
            // 
            // insertPointBelowToolStripMenuItem
            // 
            contextMenuStrip1.SetImageIndex(insertPointBelowToolStripMenuItem, -1);
            insertPointBelowToolStripMenuItem.Name = "insertPointBelowToolStripMenuItem";
            resources.ApplyResources(insertPointBelowToolStripMenuItem, "insertPointBelowToolStripMenuItem");
            insertPointBelowToolStripMenuItem.Click += new EventHandler(addPointToolStripMenuItem_Click);
            // 
            // deletePointToolStripMenuItem
            // 
            contextMenuStrip1.SetImageIndex(deletePointToolStripMenuItem, -1);
            deletePointToolStripMenuItem.Name = "deletePointToolStripMenuItem";
            resources.ApplyResources(deletePointToolStripMenuItem, "deletePointToolStripMenuItem");
            deletePointToolStripMenuItem.Click += new EventHandler(deletePointToolStripMenuItem_Click);
            // 
            // clearToolStripMenuItem
            // 
            contextMenuStrip1.SetImageIndex(clearToolStripMenuItem, -1);
            clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            resources.ApplyResources(clearToolStripMenuItem, "clearToolStripMenuItem");
            clearToolStripMenuItem.Click += new EventHandler(buttonClear_Click);
            // 
            // reversePointOrderToolStripMenuItem
            // 
            contextMenuStrip1.SetImageIndex(reversePointOrderToolStripMenuItem, -1);
            reversePointOrderToolStripMenuItem.Name = "reversePointOrderToolStripMenuItem";
            resources.ApplyResources(reversePointOrderToolStripMenuItem, "reversePointOrderToolStripMenuItem");
            reversePointOrderToolStripMenuItem.Click += new EventHandler(buttonReorder_Click);
            // 
            // sortPointsToolStripMenuItem
            // 
            contextMenuStrip1.SetImageIndex(sortPointsToolStripMenuItem, -1);
            sortPointsToolStripMenuItem.Name = "sortPointsToolStripMenuItem";
            resources.ApplyResources(sortPointsToolStripMenuItem, "sortPointsToolStripMenuItem");
            sortPointsToolStripMenuItem.Click += new EventHandler(buttonSort_Click);
            // 
            // buttonInsertBelow
            // 
            imageManager1.SetAPImageList(buttonInsertBelow, "(none)");
            helpContextProvider1.SetContextId(buttonInsertBelow, default(UserModel.HelpContextId));
            resources.ApplyResources(buttonInsertBelow, "buttonInsertBelow");
            buttonInsertBelow.Name = "buttonInsertBelow";
            buttonInsertBelow.UseVisualStyleBackColor = true;
            buttonInsertBelow.Click += new EventHandler(buttonAdd_Click);
            // 
            // buttonDelete
            // 
            imageManager1.SetAPImageList(buttonDelete, "(none)");
            helpContextProvider1.SetContextId(buttonDelete, default(UserModel.HelpContextId));
            resources.ApplyResources(buttonDelete, "buttonDelete");
            buttonDelete.Name = "buttonDelete";
            buttonDelete.UseVisualStyleBackColor = true;
            buttonDelete.Click += new EventHandler(buttonDelete_Click);
            // 
            // buttonExport
            // 
            imageManager1.SetAPImageList(buttonExport, "(none)");
            helpContextProvider1.SetContextId(buttonExport, default(UserModel.HelpContextId));
            resources.ApplyResources(buttonExport, "buttonExport");
            buttonExport.Name = "buttonExport";
            buttonExport.UseVisualStyleBackColor = true;
            buttonExport.Click += new EventHandler(buttonExport_Click);
            // 
            // buttonImport
            // 
            imageManager1.SetAPImageList(buttonImport, "(none)");
            helpContextProvider1.SetContextId(buttonImport, default(UserModel.HelpContextId));
            resources.ApplyResources(buttonImport, "buttonImport");
            buttonImport.Name = "buttonImport";
            buttonImport.UseVisualStyleBackColor = true;
            buttonImport.Click += new EventHandler(buttonImport_Click);
            // 
            // buttonClear
            // 
            imageManager1.SetAPImageList(buttonClear, "(none)");
            helpContextProvider1.SetContextId(buttonClear, default(UserModel.HelpContextId));
            resources.ApplyResources(buttonClear, "buttonClear");
            buttonClear.Name = "buttonClear";
            buttonClear.UseVisualStyleBackColor = true;
            buttonClear.Click += new EventHandler(buttonClear_Click);
            // 
            // buttonReorder
            // 
            imageManager1.SetAPImageList(buttonReorder, "(none)");
            helpContextProvider1.SetContextId(buttonReorder, default(UserModel.HelpContextId));
            resources.ApplyResources(buttonReorder, "buttonReorder");
            buttonReorder.Name = "buttonReorder";
            buttonReorder.UseVisualStyleBackColor = true;
            buttonReorder.Click += new EventHandler(buttonReorder_Click);
            // 
            // buttonInsertAbove
            // 
            imageManager1.SetAPImageList(buttonInsertAbove, "(none)");
            helpContextProvider1.SetContextId(buttonInsertAbove, default(UserModel.HelpContextId));
            resources.ApplyResources(buttonInsertAbove, "buttonInsertAbove");
            buttonInsertAbove.Name = "buttonInsertAbove";
            buttonInsertAbove.UseVisualStyleBackColor = true;
            buttonInsertAbove.Click += new EventHandler(buttonInsert_Click);
            // 
            // openFileDialog1
            // 
            openFileDialog1.DefaultExt = "csv";
            resources.ApplyResources(openFileDialog1, "openFileDialog1");
            // 
            // buttonCancel
            // 
            imageManager1.SetAPImageList(buttonCancel, "(none)");
            helpContextProvider1.SetContextId(buttonCancel, default(UserModel.HelpContextId));
            buttonCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Name = "buttonCancel";
            // 
            // fpSpreadSweepPoints
            // 
            resources.ApplyResources(fpSpreadSweepPoints, "fpSpreadSweepPoints");
            fpSpreadSweepPoints.AllowUserZoom = false;
            fpSpreadSweepPoints.BackColor = Color.Transparent;
            fpSpreadSweepPoints.ColumnSplitBoxPolicy = SplitBoxPolicy.Never;
            helpContextProvider1.SetContextId(fpSpreadSweepPoints, default(UserModel.HelpContextId));
            fpSpreadSweepPoints.ContextMenuStrip = contextMenuStrip1;
            fpSpreadSweepPoints.EditModeReplace = true;
            fpSpreadSweepPoints.FocusRenderer = defaultFocusIndicatorRenderer1;
            fpSpreadSweepPoints.HorizontalScrollBar.Buttons = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            fpSpreadSweepPoints.HorizontalScrollBar.Name = "";
            fpSpreadSweepPoints.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            fpSpreadSweepPoints.HorizontalScrollBar.TabIndex = (int)resources.GetObject("resource.TabIndex");
            fpSpreadSweepPoints.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            fpSpreadSweepPoints.Name = "fpSpreadSweepPoints";
            fpSpreadSweepPoints.RetainSelectionBlock = false;
            apTableLayoutPanel2.SetRowSpan(fpSpreadSweepPoints, 10);
            fpSpreadSweepPoints.RowSplitBoxPolicy = SplitBoxPolicy.Never;
            fpSpreadSweepPoints.ScrollBarTrackPolicy = ScrollBarTrackPolicy.Both;
            fpSpreadSweepPoints.SelectionBlockOptions = SelectionBlockOptions.Cells;
            fpSpreadSweepPoints.Sheets.AddRange(new SheetView[] { fpSpreadSweepPoints_Sheet1 });
            fpSpreadSweepPoints.Skin = DefaultSpreadSkins.Classic;
            fpSpreadSweepPoints.VerticalScrollBar.Buttons = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            fpSpreadSweepPoints.VerticalScrollBar.Name = "";
            fpSpreadSweepPoints.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            fpSpreadSweepPoints.VerticalScrollBar.TabIndex = (int)resources.GetObject("resource.TabIndex1");
            fpSpreadSweepPoints.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            fpSpreadSweepPoints.VisualStyles = FarPoint.Win.VisualStyles.Off;
            fpSpreadSweepPoints.SelectionChanged += new SelectionChangedEventHandler(fpSpreadSweepPoints_SelectionChanged);
            // 
            // fpSpreadSweepPoints_Sheet1
            // 
            fpSpreadSweepPoints_Sheet1.Reset();
            fpSpreadSweepPoints_Sheet1.SheetName = "Sheet1";
            fpSpreadSweepPoints_Sheet1.ReferenceStyle = ReferenceStyle.R1C1;
            fpSpreadSweepPoints_Sheet1.ColumnCount = 2;
            fpSpreadSweepPoints_Sheet1.RowCount = 16;
            fpSpreadSweepPoints_Sheet1.AlternatingRows.Get(1).BackColor = SystemColors.Info;
            fpSpreadSweepPoints_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Source";
            fpSpreadSweepPoints_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Duration (s)";
            fpSpreadSweepPoints_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = Color.Red;
            fpSpreadSweepPoints_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            fpSpreadSweepPoints_Sheet1.Columns.Get(0).CellType = textCellType1;
            fpSpreadSweepPoints_Sheet1.Columns.Get(0).Label = "Source";
            fpSpreadSweepPoints_Sheet1.Columns.Get(0).Resizable = false;
            fpSpreadSweepPoints_Sheet1.Columns.Get(0).Width = 110F;
            fpSpreadSweepPoints_Sheet1.Columns.Get(1).CellType = textCellType2;
            fpSpreadSweepPoints_Sheet1.Columns.Get(1).Label = "Duration (s)";
            fpSpreadSweepPoints_Sheet1.Columns.Get(1).Locked = false;
            fpSpreadSweepPoints_Sheet1.Columns.Get(1).Resizable = false;
            fpSpreadSweepPoints_Sheet1.Columns.Get(1).Width = 110F;
            fpSpreadSweepPoints_Sheet1.RowHeader.Columns.Default.Resizable = false;
            fpSpreadSweepPoints_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = Color.Red;
            fpSpreadSweepPoints_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            fpSpreadSweepPoints_Sheet1.SheetCornerStyle.NoteIndicatorColor = Color.Red;
            fpSpreadSweepPoints_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
            fpSpreadSweepPoints_Sheet1.CellChanged += new SheetViewEventHandler(fpSpreadSweepPoints_Sheet1_CellChanged);
            fpSpreadSweepPoints_Sheet1.ReferenceStyle = ReferenceStyle.A1;
            // 
            // horizontalDivider1
            // 
            helpContextProvider1.SetContextId(horizontalDivider1, default(UserModel.HelpContextId));
            horizontalDivider1.Label = null;
            resources.ApplyResources(horizontalDivider1, "horizontalDivider1");
            horizontalDivider1.Name = "horizontalDivider1";
            horizontalDivider1.TabStop = false;
            // 
            // buttonSort
            // 
            imageManager1.SetAPImageList(buttonSort, "(none)");
            helpContextProvider1.SetContextId(buttonSort, default(UserModel.HelpContextId));
            resources.ApplyResources(buttonSort, "buttonSort");
            buttonSort.Name = "buttonSort";
            buttonSort.UseVisualStyleBackColor = true;
            buttonSort.Click += new EventHandler(buttonSort_Click);
            // 
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(apTableLayoutPanel1, "apTableLayoutPanel1");
            helpContextProvider1.SetContextId(apTableLayoutPanel1, default(UserModel.HelpContextId));
            apTableLayoutPanel1.Controls.Add(panelButtons, 0, 3);
            apTableLayoutPanel1.Controls.Add(apTableLayoutPanel2, 0, 2);
            apTableLayoutPanel1.Controls.Add(flowLayoutPanel2, 0, 0);
            apTableLayoutPanel1.Controls.Add(settingCheckBoxPilotTone, 0, 1);
            apTableLayoutPanel1.Controls.Add(settingTextBoxPilotTone, 1, 1);
            apTableLayoutPanel1.Controls.Add(settingTextBoxPilotToneDuration, 2, 1);
            apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            // 
            // panelButtons
            // 
            resources.ApplyResources(panelButtons, "panelButtons");
            apTableLayoutPanel1.SetColumnSpan(panelButtons, 3);
            helpContextProvider1.SetContextId(panelButtons, default(UserModel.HelpContextId));
            panelButtons.Controls.Add(buttonOK);
            panelButtons.Controls.Add(buttonCancel);
            panelButtons.Controls.Add(buttonHelp);
            panelButtons.Name = "panelButtons";
            // 
            // apTableLayoutPanel2
            // 
            resources.ApplyResources(apTableLayoutPanel2, "apTableLayoutPanel2");
            apTableLayoutPanel1.SetColumnSpan(apTableLayoutPanel2, 3);
            helpContextProvider1.SetContextId(apTableLayoutPanel2, default(UserModel.HelpContextId));
            apTableLayoutPanel2.Controls.Add(buttonCreateWav, 1, 9);
            apTableLayoutPanel2.Controls.Add(fpSpreadSweepPoints, 0, 0);
            apTableLayoutPanel2.Controls.Add(buttonExport, 1, 8);
            apTableLayoutPanel2.Controls.Add(buttonInsertAbove, 1, 0);
            apTableLayoutPanel2.Controls.Add(buttonImport, 1, 7);
            apTableLayoutPanel2.Controls.Add(buttonInsertBelow, 1, 1);
            apTableLayoutPanel2.Controls.Add(horizontalDivider1, 1, 6);
            apTableLayoutPanel2.Controls.Add(buttonDelete, 1, 2);
            apTableLayoutPanel2.Controls.Add(buttonSort, 1, 5);
            apTableLayoutPanel2.Controls.Add(buttonClear, 1, 3);
            apTableLayoutPanel2.Controls.Add(buttonReorder, 1, 4);
            apTableLayoutPanel2.Name = "apTableLayoutPanel2";
            // 
            // buttonCreateWav
            // 
            imageManager1.SetAPImageList(buttonCreateWav, "(none)");
            helpContextProvider1.SetContextId(buttonCreateWav, default(UserModel.HelpContextId));
            resources.ApplyResources(buttonCreateWav, "buttonCreateWav");
            buttonCreateWav.Name = "buttonCreateWav";
            buttonCreateWav.UseVisualStyleBackColor = true;
            buttonCreateWav.Click += new EventHandler(buttonCreateWav_Click);
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(flowLayoutPanel2, "flowLayoutPanel2");
            apTableLayoutPanel1.SetColumnSpan(flowLayoutPanel2, 3);
            helpContextProvider1.SetContextId(flowLayoutPanel2, default(UserModel.HelpContextId));
            flowLayoutPanel2.Controls.Add(labelName);
            flowLayoutPanel2.Controls.Add(settingTextBoxName);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // labelName
            // 
            imageManager1.SetAPImageList(labelName, "(none)");
            resources.ApplyResources(labelName, "labelName");
            helpContextProvider1.SetContextId(labelName, default(UserModel.HelpContextId));
            labelName.Name = "labelName";
            // 
            // settingTextBoxName
            // 
            helpContextProvider1.SetContextId(settingTextBoxName, default(UserModel.HelpContextId));
            settingTextBoxName.HideTextWhenDisabled = false;
            resources.ApplyResources(settingTextBoxName, "settingTextBoxName");
            settingTextBoxName.Name = "settingTextBoxName";
            settingTextBoxName.Setting = null;
            settingTextBoxName.UseDefaultWindowEditingRules = false;
            // 
            // settingCheckBoxPilotTone
            // 
            imageManager1.SetAPImageList(settingCheckBoxPilotTone, "(none)");
            resources.ApplyResources(settingCheckBoxPilotTone, "settingCheckBoxPilotTone");
            helpContextProvider1.SetContextId(settingCheckBoxPilotTone, default(UserModel.HelpContextId));
            settingCheckBoxPilotTone.Name = "settingCheckBoxPilotTone";
            settingCheckBoxPilotTone.Setting = null;
            settingCheckBoxPilotTone.UseVisualStyleBackColor = true;
            // 
            // settingTextBoxPilotTone
            // 
            helpContextProvider1.SetContextId(settingTextBoxPilotTone, default(UserModel.HelpContextId));
            settingTextBoxPilotTone.HideTextWhenDisabled = false;
            resources.ApplyResources(settingTextBoxPilotTone, "settingTextBoxPilotTone");
            settingTextBoxPilotTone.Name = "settingTextBoxPilotTone";
            settingTextBoxPilotTone.Setting = null;
            settingTextBoxPilotTone.UseDefaultWindowEditingRules = false;
            // 
            // settingTextBoxPilotToneDuration
            // 
            helpContextProvider1.SetContextId(settingTextBoxPilotToneDuration, default(UserModel.HelpContextId));
            settingTextBoxPilotToneDuration.HideTextWhenDisabled = false;
            resources.ApplyResources(settingTextBoxPilotToneDuration, "settingTextBoxPilotToneDuration");
            settingTextBoxPilotToneDuration.Name = "settingTextBoxPilotToneDuration";
            settingTextBoxPilotToneDuration.Setting = null;
            settingTextBoxPilotToneDuration.UseDefaultWindowEditingRules = false;
            // 
            // saveFileDialog1
            // 
            saveFileDialog1.DefaultExt = "csv";
            resources.ApplyResources(saveFileDialog1, "saveFileDialog1");
            // 
            // errorProvider1
            // 
            errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            errorProvider1.ContainerControl = this;
            // 
            // errorProvider2
            // 
            errorProvider2.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            errorProvider2.ContainerControl = this;
            // 
            // EditSweepTableDialog
            // 
            AcceptButton = buttonOK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            helpContextProvider1.SetContextId(this, default(UserModel.HelpContextId));
            Controls.Add(apTableLayoutPanel1);
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditSweepTableDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            contextMenuStrip1.ResumeLayout(false);
            ((ISupportInitialize)fpSpreadSweepPoints).EndInit();
            ((ISupportInitialize)fpSpreadSweepPoints_Sheet1).EndInit();
            apTableLayoutPanel1.ResumeLayout(false);
            apTableLayoutPanel1.PerformLayout();
            panelButtons.ResumeLayout(false);
            apTableLayoutPanel2.ResumeLayout(false);
            flowLayoutPanel2.ResumeLayout(false);
            flowLayoutPanel2.PerformLayout();
            ((ISupportInitialize)errorProvider1).EndInit();
            ((ISupportInitialize)errorProvider2).EndInit();
            ResumeLayout(false);
        }

        #endregion

    }
}
