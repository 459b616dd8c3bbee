/*
 * Runs a modal editor for an EQ curve, where a two-column frequency/level grid and an EqGraph show
 * the same list of points. Every edit (typing, dragging a point, insert, delete, clear, sort,
 * invert, unit change, import) builds new X and Y arrays and passes them to LoadGrid. LoadGrid
 * replaces _editArray, rewrites the grid, redraws the graph and re-runs the checks that enable or
 * disable OK. The selected row and the selected graph point follow each other, and Blocker scopes
 * keyed by BLOCK and BLOCK_STRING keep writes made by the code from coming back in as user edits.
 * OK passes the array and units to the caller's commit delegate, while Cancel compares them with
 * the snapshot taken in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using FenmeVio.UiModel;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Graphs;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Processing.Vector;

namespace DalleVex.FenmeVio.Dialogs
{
    internal partial class EditEQTableDialog : Form
    {
        /// <summary>
        /// Unit reference values passed to every UnitServices conversion and formatting call, so
        /// that each conversion in this dialog uses the same references.
        /// </summary>
        private readonly ICustomKind_ReadOnly<ReferencedValues> _unitRefs;
        /// <summary>
        /// Column indexes of the grid: 0 holds X (frequency) and 1 holds Y (level). They also index
        /// the array returned by GetColumnLabels.
        /// </summary>
        private const int COLUMN_FREQ = 0;
        private const int COLUMN_LEVEL = 1;
        /// <summary>
        /// Snapshot of the incoming values taken in the constructor. Y is stored already converted
        /// to _origYUnit, which is also the starting yunit, so HasChanged compares values in
        /// matching units until the user switches units.
        /// </summary>
        private readonly double[] _origXValues;
        private readonly double[] _origYValues;
        private readonly Unit _origXUnit;
        private readonly Unit _origYUnit;
        /// <summary>
        /// Working copy of the points. LoadGrid replaces it on every load, and SetProposedValue and
        /// SetPoint write into its arrays in place before reloading.
        /// </summary>
        private OmDataArray _editArray;
        /// <summary>
        /// xunit and yunit are the units in which the grid shows and stores values. _yunitAbs is
        /// the unit in which the absolute-curve limits MINABSLEVEL and MAXABSLEVEL are defined.
        /// </summary>
        private Unit xunit, yunit, _yunitAbs;
        private readonly EQType _eqType;
        /// <summary>
        /// Non-null (1000) only when a default level was supplied. It is passed to CheckXValues,
        /// and it widens the relative level limits from ±100 to ±200.
        /// </summary>
        private readonly double? _lowestMaxFreq;
        private readonly CommitEqCurveChangesDelegate _commitChanges;
        private readonly string _columnHeaderX;
        private readonly string _exportTitle;
        private readonly bool _isEq;
        /// <summary>
        /// Blocker key that stops SelectionChanged from writing back to the graph while
        /// SelectedPointChanged moves the active row.
        /// </summary>
        private const string BLOCK = "EQSelectionBlock";

        private IDoubleSetting _defaultLevel;

        /// <summary>
        /// Blocker key held while LoadGrid or SetPoint writes cells, so that CellChanged does not
        /// parse those writes as user input.
        /// </summary>
        private const string BLOCK_STRING = "EQTableBlock";
        /// <summary>
        /// Checked by ComboBox_SelectedIndexChanged, which returns at once while a Blocker with
        /// this key is active.
        /// </summary>
        private const string BLOCKER_KEY = "EQEditorBlocker";

        internal EditEQTableDialog(OmDataArray data, Unit xUnit, Unit yUnit, Unit yUnitAbs, ICustomKind_ReadOnly<ReferencedValues> unitRefs, EQType eqType,
            bool showImport, CommitEqCurveChangesDelegate commitChanges, EqGraphKind eqgraph,
            IDoubleSetting defLevel, HelpContextId helpId, string columnHeaderX, bool isEq, bool convert = true)
        {
            InitializeComponent();

            // Replaces the help context that the designer assigned with the one from the caller.
            helpContextProvider1.SetContextId(this, helpId);
            _defaultLevel = defLevel;

            _columnHeaderX = columnHeaderX;
            _isEq = isEq;
            // Title written into exported files. It depends on whether the table is an EQ or a
            // user PEQ.
            _exportTitle = ResourceService.GetString(_isEq ? ResourceString.EqGraphFileFilter : ResourceString.UserPeqGraphFileFilter);

            toolStripButtonImport.Visible = showImport;
            // Inverting takes reciprocals of the levels, so the Invert button is shown for every
            // curve type except AbsoluteCurve.
            toolStripButtonInvert.Visible = (eqType != EQType.AbsoluteCurve);

            _unitRefs = unitRefs;
            _commitChanges = commitChanges;
            // The arrays are copied so that later in-place edits of _editArray cannot change the
            // snapshot that HasChanged compares against.
            _origXValues = new double[data.XValues.Length];
            Array.Copy(data.XValues, _origXValues, data.XValues.Length);
            _origXUnit = xUnit;
            _origYValues = new double[data.YValues.Length];
            // With no default level and convert true, the table starts in dB whatever yUnit was
            // passed. For example, EditEqTable passes Percent data and the grid shows it in dB.
            // Otherwise the table keeps yUnit.
            _origYUnit = defLevel == null & convert ? Unit.dB : yUnit;
            Array.Copy(UnitServices.ConvertTo(unitRefs.Value, data.YValues, yUnit, _origYUnit), _origYValues, data.YValues.Length);
            _lowestMaxFreq = (defLevel == null) ? (double?)null : 1000;

            _eqType = eqType;
            // Initialize receives SetPoint as the callback through which the graph writes point
            // edits back into this table.
            eqGraph.Initialize(eqgraph, _unitRefs, SetPoint);
            eqGraph.xAxisModel.DisplayUnit = _origXUnit;
            // Graph axis unit changes are mirrored into the combo boxes. Setting SelectedItem can
            // then raise SelectedIndexChanged, which converts the stored values.
            eqGraph.xAxisModel.DisplayUnitChanged += XAxisUnitChanged;

            eqGraph.leftAxisModel.DisplayUnit = _origYUnit;
            eqGraph.leftAxisModel.DisplayUnitChanged += LeftAxisUnitChanged;

            xunit = _origXUnit;
            yunit = _origYUnit;
            _yunitAbs = yUnitAbs;

            eqGraph.SelectedPointChanged += SelectedPointChanged;

            Utility.PopulateComboBoxEnforceMinimumWidth(toolStripComboBoxXUnit, eqGraph.xAxisModel.UnitList, eqGraph.xAxisModel.Unit);
            Utility.PopulateComboBoxEnforceMinimumWidth(toolStripComboBoxYUnit, eqGraph.leftAxisModel.UnitList, eqGraph.leftAxisModel.Unit);

            // A unit selector and its label are shown only when there is more than one unit to
            // choose from.
            toolStripComboBoxXUnit.Visible = (toolStripComboBoxXUnit.Items.Count > 1);
            toolStripComboBoxYUnit.Visible = (toolStripComboBoxYUnit.Items.Count > 1);
            toolStripLabelXUnit.Visible = (toolStripComboBoxXUnit.Items.Count > 1);
            toolStripLabelYUnit.Visible = (toolStripComboBoxYUnit.Items.Count > 1);

            toolStripComboBoxXUnit.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            toolStripComboBoxYUnit.SelectedIndexChanged += ComboBox_SelectedIndexChanged;

            SetColumnLabel(COLUMN_FREQ, xunit);
            SetColumnLabel(COLUMN_LEVEL, yunit);

            fpSpreadSweepPoints_Sheet1.Models.Selection.Changed += SelectionChanged;

            errorProviderInvalidArray.Icon = StaticResources.Warning;
            errorProviderInvalidArray.SetIconAlignment(buttonOK, ErrorIconAlignment.MiddleLeft);
            // Overrides the designer's false, so the row selection stays visible when focus leaves
            // the grid.
            fpSpreadSweepPoints.RetainSelectionBlock = true;

            double[] xs = data.XValues.ToArray();
            double[] ys = data.YValues.ToArray();
            legendPanel.Connect(null, eqGraph);
            // The incoming values are in xUnit and yUnit and are converted into the starting
            // display units. For Y this is the same conversion used for _origYValues, so the
            // loaded table matches the snapshot.
            LoadGrid(UnitServices.ConvertTo(unitRefs.Value, xs, xUnit, xunit), UnitServices.ConvertTo(unitRefs.Value, ys, yUnit, yunit));
            Utility.InitializeFileDialogFilter(openFileDialog1, ResourceService.GetString(FileFilter.Csv));
            Utility.InitializeFileDialogFilter(saveFileDialog1, ResourceService.GetString(FileFilter.GenericCsv));
        }

        /// <summary>
        /// Syncs graph to grid: when the graph selects a point other than the active row, that row
        /// is scrolled into view and made active, keeping the current column.
        /// </summary>
        private void SelectedPointChanged(object sender, EventArgs e)
        {
            if (eqGraph.SelectedPoint != -1 && eqGraph.SelectedPoint != fpSpreadSweepPoints_Sheet1.ActiveRowIndex)
            {
                // While this scope is open, SelectionChanged sees BLOCK as blocked, so moving the
                // active cell here does not set SelectedPoint again.
                using (new Blocker(BLOCK))
                {
                    fpSpreadSweepPoints.ShowRow(0, eqGraph.SelectedPoint, FarPoint.Win.Spread.VerticalPosition.Nearest);
                    FarPoint.Win.Spread.Cell cell = fpSpreadSweepPoints_Sheet1.ActiveCell;
                    if (cell != null)
                    {
                        fpSpreadSweepPoints_Sheet1.SetActiveCell(eqGraph.SelectedPoint, cell.Column.Index);
                    }
                }
            }
        }

        /// <summary>
        /// Syncs grid to graph. The row of a user selection change becomes the selected graph
        /// point.
        /// </summary>
        private void SelectionChanged(object sender, FarPoint.Win.Spread.Model.SheetSelectionModelEventArgs e)
        {
            if (!Blocker.IsBlocked(BLOCK))
            {
                eqGraph.SelectedPoint = e.Row;
            }
        }

        /// <summary>
        /// Keeps the Y unit selector in line with the graph's left axis unit.
        /// </summary>
        private void LeftAxisUnitChanged(object sender, EventArgs e)
        {
            toolStripComboBoxYUnit.SelectedItem = eqGraph.leftAxisModel.Unit;
        }

        private void XAxisUnitChanged(object sender, EventArgs e)
        {
            toolStripComboBoxXUnit.SelectedItem = eqGraph.xAxisModel.Unit;
        }

        /// <summary>
        /// When the vertical scroll bar has zero width, the viewport is reset to row 0, so no rows
        /// are left scrolled out of view with no bar to reach them.
        /// </summary>
        private void fpSpreadSweepPoints_VerticalScrollBarChanged(object sender, EventArgs e)
        {
            if (fpSpreadSweepPoints.VerticalScrollBar.Width == 0)
            {
                fpSpreadSweepPoints.SetViewportTopRow(0, 0);
            }
        }

        /// <summary>
        /// Sets the OK button state and its error icon. The first failing check wins, in this
        /// order: an error message passed in, fewer than 2 points, NaN values, duplicate X, X not
        /// increasing, levels out of range. For example, a table with a single point shows
        /// InvalidDataArray even if its level is out of range.
        /// </summary>
        private void EnableButtons(bool outofrange, string errorMessage)
        {
            if (!string.IsNullOrEmpty(errorMessage))
            {
                buttonOK.Enabled = false;
                errorProviderInvalidArray.SetError(buttonOK, errorMessage);
            }
            else if (_editArray.Length < 2)
            {
                buttonOK.Enabled = false;
                errorProviderInvalidArray.SetError(buttonOK, ResourceService.GetString(APError.InvalidDataArray));
            }
            else if (!_editArray.IsAllNonNan)
            {
                buttonOK.Enabled = false;
                errorProviderInvalidArray.SetError(buttonOK, ResourceService.GetString(APError.NonNumericValuesNotAllowed));
            }
            else if (!_editArray.AreAllXValuesUnique)
            {
                buttonOK.Enabled = false;
                errorProviderInvalidArray.SetError(buttonOK, ResourceService.GetString(APError.DuplicateValuesNotAllowed));
            }
            else if (!_editArray.AreXvaluesMonotonicallyIncreasing)
            {
                buttonOK.Enabled = false;
                errorProviderInvalidArray.SetError(buttonOK, ResourceService.GetString(APError.EqTableXValuesMustBeMonotonicallyIncreasing));
            }
            else if (outofrange)
            {
                buttonOK.Enabled = false;
                errorProviderInvalidArray.SetError(buttonOK, ResourceService.GetString(APError.EqTableValuesOutOfRange, MinLevelValue, MaxLevelValue));
            }
            else
            {
                buttonOK.Enabled = true;
                errorProviderInvalidArray.SetError(buttonOK, string.Empty);
            }

            // Delete and Clear need at least one point. Sort follows Delete, so sorting a single
            // point is still allowed.
            toolStripButtonDeletePoint.Enabled = (_editArray.Length > 0);
            toolStripButtonClear.Enabled = (_editArray.Length > 0);
            toolStripButtonSortAscend.Enabled = (toolStripButtonDeletePoint.Enabled);
        }

        /// <summary>
        /// Relative level limits in dB: ±100 without a default level and ±200 with one.
        /// </summary>
        private double MaxRelLevel => _lowestMaxFreq == null ? 100.0 : 200.0;

        /// <summary>
        /// Text form of the upper limit, shown in the out-of-range message. Relative limits are
        /// converted from dB into yunit. Absolute curves have an infinite upper bound, converted
        /// from _yunitAbs.
        /// </summary>
        protected string MaxLevelValue => _eqType == EQType.RelativeCurve
            ? UnitServices.GetString(_unitRefs.Value, MaxRelLevel, Unit.dB, yunit)
            : UnitServices.GetString(_unitRefs.Value, double.PositiveInfinity, _yunitAbs, yunit);

        private double MinRelLevel => _lowestMaxFreq == null ? -100.0 : -200.0;

        /// <summary>
        /// Text form of the lower limit. For absolute curves it is MINABSLEVEL, converted from
        /// _yunitAbs into yunit.
        /// </summary>
        protected string MinLevelValue => _eqType == EQType.RelativeCurve
            ? UnitServices.GetString(_unitRefs.Value, MinRelLevel, Unit.dB, yunit)
            : UnitServices.GetString(_unitRefs.Value, MINABSLEVEL, _yunitAbs, yunit);

        /// <summary>
        /// The single path through which points reach the grid, the graph and validation. Callers
        /// pass arrays already in xunit and yunit.
        /// </summary>
        private void LoadGrid(double[] xvals, double[] yvals)
        {
            using (new Blocker(BLOCK_STRING))
            {
                bool outofrange = false;
                string errorMessage = string.Empty;
                
                try
                {
                    // Done before RowCount changes, so rows that survive the reload lose any red
                    // marking from the previous check.
                    ClearFontFormating();

                    try
                    {
                        // An invalid X range is recorded and passed to EnableButtons, but loading
                        // still goes on, so the user sees the data and can correct it.
                        GenEqSettingsKind.CheckXValues(xvals, _unitRefs.Value, xunit, _isEq, _lowestMaxFreq);
                    }
                    catch (APException e)
                    {
                        errorMessage = e.Message;
                    }

                    _editArray = new OmDataArray(xvals, yvals);
                    fpSpreadSweepPoints_Sheet1.RowCount = _editArray.Length;
                    // SetArray writes the formatted strings while BLOCK_STRING is active, so
                    // CellChanged ignores these writes.
                    fpSpreadSweepPoints_Sheet1.SetArray(0, 0, XYValues);

                    // Each level outside the allowed range is shown in dark red, and the
                    // outofrange flag makes EnableButtons disable OK.
                    foreach (int index in CheckRangeTable(yvals))
                    {
                        fpSpreadSweepPoints_Sheet1.Cells[index, COLUMN_LEVEL].ForeColor = Color.DarkRed;
                        outofrange = true;
                    }

                    using (Graphics graphics = CreateGraphics())
                    {
                        // The row header is sized from the text of the row count plus 10. With 150
                        // rows the string "150" is measured in the form's font.
                        SizeF sf = graphics.MeasureString(fpSpreadSweepPoints_Sheet1.Rows.Count.ToString(CultureInfo.InvariantCulture), Font);
                        fpSpreadSweepPoints_Sheet1.RowHeader.Columns[0].Width = sf.Width + 10;
                    }

                    // An empty table has no point to select, so the graph selection is cleared
                    // before the graph is updated.
                    if (_editArray.XValues.Length == 0)
                    {
                        eqGraph.SelectedPoint = -1;
                    }
                    eqGraph.UpdateData(_editArray, xunit, yunit);
                    fpSpreadSweepPoints.AutosizeColumns(false);
                }
                catch (APException e)
                {
                    errorMessage = e.Message;
                }
                finally
                {
                    // Runs in finally, so the OK state and the error text are refreshed even when
                    // loading throws an APException.
                    EnableButtons(outofrange, errorMessage);
                }
            }
        }

        private void ClearFontFormating()
        {
            for (int row = 0; row < fpSpreadSweepPoints_Sheet1.Rows.Count; ++row)
            {
                fpSpreadSweepPoints_Sheet1.Cells[row, COLUMN_LEVEL].ForeColor = SystemColors.WindowText;
            }
        }

        /// <summary>
        /// Formats _editArray as unitless strings in the current xunit and yunit and packs them
        /// into an n-by-2 array, with X in column 0 and Y in column 1, for SetArray.
        /// </summary>
        private object[,] XYValues
        {
            get
            {
                string[] xs = OmDataChannelCollection.GetDataArrayStringsWithoutUnit(_editArray, xunit, yunit, UnitWrapperChoiceXY.X, xunit, _unitRefs.Value);
                string[] ys = OmDataChannelCollection.GetDataArrayStringsWithoutUnit(_editArray, xunit, yunit, UnitWrapperChoiceXY.Y, yunit, _unitRefs.Value);

                object[,] a = new object[xs.Length, 2];
                for (int i = 0; i < xs.Length; i++)
                {
                    a[i, 0] = xs[i];
                    a[i, 1] = ys[i];
                }
                return a;
            }

        }

        /// <summary>
        /// Inserts a point after the current selection. If that index would be one past the end it
        /// is pulled back by one, so the new point lands before the last point. With 5 rows and row
        /// 4 active, the index goes from 5 to 4 and the point sits between the old points 3 and 4.
        /// </summary>
        private void buttonInsertBelow_Click(object sender, EventArgs e)
        {
            // The dialog takes focus first, so an edit in progress in the grid is left before the
            // rows change.
            Focus();
            int currentRow, count;
            APSheetView.ProcessSelection(fpSpreadSweepPoints_Sheet1, _editArray.Length, out currentRow, out count);
            int currentRowPlusOne = currentRow + 1;
            // If currentRow is -1 on an empty table, the index goes to 0 and then to -1, which
            // InsertPoint treats as the empty case and places in the middle of the X axis range.
            if (currentRowPlusOne == _editArray.Length)
            {
                currentRowPlusOne--;
            }
            InsertPoint(currentRowPlusOne);
            eqGraph.SelectedPoint = currentRowPlusOne;
            FarPoint.Win.Spread.Cell cell = fpSpreadSweepPoints_Sheet1.ActiveCell;
            if (cell != null)
            {
                fpSpreadSweepPoints_Sheet1.SetActiveCell(currentRowPlusOne, cell.Column.Index);
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            Focus();
            int currrow, count;
            // ProcessSelection supplies the first selected row and the number of selected rows,
            // and that whole block of rows is removed.
            APSheetView.ProcessSelection(fpSpreadSweepPoints_Sheet1, _editArray.Length, out currrow, out count);
            RemovePoint(currrow, count);
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            Focus();
            // Clearing loads empty arrays. EnableButtons then disables OK (fewer than 2 points)
            // and disables Delete, Clear and Sort.
            LoadGrid(new double[] { }, new double[] { });
        }

        private void buttonSort_Click(object sender, EventArgs e)
        {
            Focus();

            // Sorting creates a new array and reloads it, which can clear the "not monotonically
            // increasing" error.
            var newArray = OmDataArray.SortAscending(_editArray);
            LoadGrid(newArray.XValues, newArray.YValues);
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            Focus();
            if (openFileDialog1.ShowDialog(Owner) == DialogResult.OK)
            {
                var importResult = GetImportData(this, openFileDialog1.FileName, _eqType, xunit, yunit, _unitRefs.Value, _columnHeaderX, ValidateImportValues);
                if (importResult != null)
                {
                    // Channel is an index into the imported data channels and selects the one the
                    // user picked in the import dialog.
                    OmDataArray importArray = importResult.Data.ToArray()[importResult.Channel];
                    // Without a default level, the table starts in dB. An imported curve is
                    // converted from its file units into xunit and yunit. If the file Y unit cannot
                    // be matched exactly, Percent is assumed.
                    if (_defaultLevel == null)
                    {
                        Unit xUnit = xunit;
                        // The file's unit string is parsed only when it differs from the graph's
                        // current unit. When the strings match, the values are taken as already
                        // being in xunit.
                        if (importResult.XUnit != eqGraph.xAxisModel.Unit)
                        {
                            xUnit = UnitServices.GetUnitFromStringExact(importResult.XUnit, xunit, true);
                        }
                        Unit yUnit = yunit;
                        if (importResult.YUnit != eqGraph.leftAxisModel.Unit)
                        {
                            yUnit = UnitServices.GetUnitFromStringExact(importResult.YUnit, Unit.Percent, true);
                        }
                        var array = importArray.ConvertArray(_unitRefs.Value, xUnit, xunit, yUnit, yunit);
                        LoadGrid(array.XValues, array.YValues);
                    }
                    else
                    {
                        // With a default level, the selectors are switched to the file's units
                        // instead. A change of selection converts the current grid and updates
                        // xunit and yunit, and the imported values are then loaded without any
                        // conversion.
                        toolStripComboBoxXUnit.SelectedItem = importResult.XUnit;
                        toolStripComboBoxYUnit.SelectedItem = importResult.YUnit;
                        LoadGrid(importArray.XValues, importArray.YValues);
                    }
                }
            }
        }

        /// <summary>
        /// Callback for the import dialog. It returns an empty string when the data is acceptable,
        /// or else the message to show. X is checked with the same rules as LoadGrid, and each Y is
        /// checked for NaN and against MinRelLevel and MaxRelLevel.
        /// </summary>
        private string ValidateImportValues(OmDataArray data)
        {
            try
            {
                GenEqSettingsKind.CheckXValues(data.XValues, _unitRefs.Value, xunit, _isEq, _lowestMaxFreq);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            foreach (double y in data.YValues)
            {
                if (double.IsNaN(y))
                {
                    return ResourceService.GetString(APError.NonNumericValuesNotAllowed);
                }
                if ((y < MinRelLevel) || (y > MaxRelLevel))
                {
                    return ResourceService.GetString(APError.EqTableValuesOutOfRange, MinLevelValue, MaxLevelValue);
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Reads the file, keeps only the channels whose units fit, and lets the user pick one.
        /// Returns null when nothing fits or the user does not confirm with OK.
        /// </summary>
        public static ImportDataChannelResult GetImportData(IWin32Window parentWindow, string fileName, EQType eqtype, Unit xunit, Unit yunit, IReferencedValues unitRefs, string columnHeaderX, Func<OmDataArray, string> validateValues = null)
        {
            var importOk = GetCompatibleResults(fileName, eqtype, xunit, yunit);

            if (importOk.Count == 0)
            {
                return null;
            }

            // The preview converter captures xunit, yunit and unitRefs from this call. Its channel
            // argument is not used.
            using (var dialog = new ImportDataChannelDialog(importOk, GetColumnLabels(eqtype, columnHeaderX), (arr, unitStrX, unitStrY, ch) => ConvertArrayForGrid(arr, unitStrX, unitStrY, xunit, yunit, unitRefs), validateValues))
            {
                if (dialog.ShowDialog(parentWindow) == DialogResult.OK)
                {
                    return dialog.SelectedResult;
                }
            }

            return null;
        }

        /// <summary>
        /// Runs DataImport.ImportData behind a marquee wait dialog, then keeps each result whose X
        /// unit is in xunit's family and whose Y unit is in dB's family (relative curves) or in
        /// yunit's family (other curves). For example, a relative curve rejects a channel whose Y
        /// unit is not in the dB family.
        /// </summary>
        private static List<ImportDataResult> GetCompatibleResults(string filename, EQType eqtype, Unit xunit, Unit yunit)
        {
            var importOk = new List<ImportDataResult>();
            IEnumerable<ImportDataResult> results = null;
            try
            {
                using (var dlg = new WaitForBlockingContextDialog(reportProgress => results = DataImport.ImportData(filename, _ => { }, reportProgress, inThread: false, reportProgressPct: false)))
                {
                    dlg.StartPosition = FormStartPosition.CenterParent;
                    dlg.ProgressStyle = ProgressBarStyle.Marquee;
                    dlg.ShowDialog(InstanceMgr.MainForm);
                    if (dlg.Exception != null)
                    {
                        var e = dlg.Exception;
                        // Unwraps a TargetInvocationException so that the checks below test the
                        // real cause.
                        if (e is TargetInvocationException)
                        {
                            e = e.InnerException;
                        }

                        if (e is APException)
                        // ReSharper disable once HeuristicUnreachableCode
                        {
                            throw e;
                        }
                        if (e is CancelException)
                        // ReSharper disable once HeuristicUnreachableCode
                        {
                            throw e;
                        }
                        // Any other failure is wrapped as MeasurementFailed.
                        throw APError.MeasurementFailed.MakeException(e);
                    }
                }

                if (results != null)
                {
                    foreach (ImportDataResult res in results)
                    {
                        if (UnitServices.IsInSameFamily(xunit, res.XUnit))
                        {
                            if (eqtype == EQType.RelativeCurve)
                            {
                                if (!UnitServices.IsInSameFamily(Unit.dB, res.YUnit))
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                if (!UnitServices.IsInSameFamily(yunit, res.YUnit))
                                {
                                    continue;
                                }
                            }
                            importOk.Add(res);
                        }
                    }
                }

                // Warns once when the file has no compatible channels. The method still returns
                // the empty list, and GetImportData turns that into null.
                if (importOk.Count == 0)
                {
                    MessageBox.Show(string.Format(Resources.DataIncompatibleUnits, filename), Resources.CannotImportData,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (APException ex)
            {
                // Import errors are reported here rather than thrown, and a cancel is ignored, so
                // the caller always gets a list back (possibly empty).
                ErrorService.ReportError(ex, log: false);
            }
            catch (CancelException) // Cancel
            {
            }
            return importOk;
        }

        /// <summary>
        /// Builds the string preview for the import dialog in the file's own units. A unit string
        /// that does not match exactly falls back to xunit or yunit, and on an APException a 0-by-0
        /// array is returned after the error is reported.
        /// </summary>
        private static string[,] ConvertArrayForGrid(OmDataArray arr, string unitStrX, string unitStrY, Unit xunit, Unit yunit, IReferencedValues unitRefs)
        {
            try
            {
                Unit importUnitX = UnitServices.GetUnitFromStringExact(unitStrX, xunit, true);
                Unit importUnitY = UnitServices.GetUnitFromStringExact(unitStrY, yunit, true);
                string[] xs = OmDataChannelCollection.GetDataArrayStringsWithoutUnit(arr, importUnitX, importUnitY, UnitWrapperChoiceXY.X, importUnitX, unitRefs);
                string[] ys = OmDataChannelCollection.GetDataArrayStringsWithoutUnit(arr, importUnitX, importUnitY, UnitWrapperChoiceXY.Y, importUnitY, unitRefs);

                var a = new string[xs.Length, 2];
                for (int i = 0; i < xs.Length; i++)
                {
                    a[i, 0] = xs[i];
                    a[i, 1] = ys[i];
                }
                return a;
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, log: false);
            }

            return new string[0, 0];
        }

        /// <summary>
        /// Writes _editArray in the current units behind a wait dialog. An APException is reported
        /// as it is, and any other failure is reported wrapped as DataExportFailed.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog(Owner) == DialogResult.OK)
            {
                try
                {
                    using (var dlg = new WaitForBlockingContextDialog(reportProgress => GenEqSettings.DoExport(saveFileDialog1.FileName, _exportTitle, reportProgress, _editArray, xunit, yunit, _unitRefs.Value)))
                    {
                        dlg.StartPosition = FormStartPosition.CenterParent;
                        dlg.ShowDialog(InstanceMgr.MainForm);
                        if (dlg.Exception != null)
                        {
                            var ex = dlg.Exception;
                            if (ex is TargetInvocationException)
                            {
                                ex = ex.InnerException;
                            }

                            if (ex is APException)
                                // ReSharper disable once HeuristicUnreachableCode
                            {
                                throw ex;
                            }
                            throw APError.DataExportFailed.MakeException(ex);
                        }
                    }
                }
                catch (APException exception)
                {
                    ErrorService.ReportError(exception, log: false);
                }
                catch (Exception exception)
                {
                    ErrorService.ReportError(APError.DataExportFailed.MakeException(exception), log: false);
                }
            }
        }

        /// <summary>
        /// Handles a cell edited by the user. Writes from LoadGrid or SetPoint arrive while
        /// BLOCK_STRING is active and are skipped.
        /// </summary>
        private void fpSpreadSweepPoints_Sheet1_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
        {
            if (Blocker.IsBlocked(BLOCK_STRING))
            {
                return;
            }
            string proposed = fpSpreadSweepPoints_Sheet1.Cells[e.Row, e.Column].Text;
            try
            {
                SetProposedValue(e.Row, e.Column, proposed);
            }
            catch (APException exception)
            {
                ErrorService.ReportError(exception, log: false);
            }
        }

        /// <summary>
        /// Converts the stored values from the old unit to the newly selected one. The field is
        /// updated only after the conversion, and before LoadGrid, because LoadGrid, XYValues and
        /// CheckRangeTable all read xunit and yunit.
        /// </summary>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Blocker.IsBlocked(BLOCKER_KEY))
            {
                return;
            }
            if (sender == toolStripComboBoxXUnit)
            {
                Unit u = GetSelectedUnit(toolStripComboBoxXUnit.ComboBox, xunit);
                double[] tempxvals = UnitServices.ConvertTo(_unitRefs.Value, _editArray.XValues, xunit, u);
                xunit = u;
                SetColumnLabel(COLUMN_FREQ, xunit);
                LoadGrid(tempxvals, _editArray.YValues);
            }
            else if (sender == toolStripComboBoxYUnit)
            {
                Unit u = GetSelectedUnit(toolStripComboBoxYUnit.ComboBox, yunit);
                double[] tempyvals = UnitServices.ConvertTo(_unitRefs.Value, _editArray.YValues, yunit, u);
                yunit = u;
                SetColumnLabel(COLUMN_LEVEL, yunit);
                LoadGrid(_editArray.XValues, tempyvals);
            }
        }

        private static string[] GetColumnLabels(EQType eqType, string xColumnLabel)
        {
            // Returns format strings: the X header passed in, and either a gain format (relative
            // curves) or a level format, each filled in with a unit string.
            var headers = new[] { xColumnLabel, eqType == EQType.RelativeCurve ? Resources.ColumnHeader_GainFormat : Resources.ColumnHeader_LevelFormat };
            return headers;
        }

        private void SetColumnLabel(int col, Unit unit)
        {
            fpSpreadSweepPoints_Sheet1.Columns[col].Label = string.Format(GetColumnLabels(_eqType, _columnHeaderX)[col], UnitServices.GetUnitString(unit));
        }

        /// <summary>
        /// Finds the unit in srcUnit's family whose display string equals the selected text.
        /// Returns Unit.Unknown if nothing is selected or nothing matches.
        /// </summary>
        private static Unit GetSelectedUnit(ComboBox combo, Unit srcUnit)
        {
            if (combo.SelectedItem != null)
            {
                string s = combo.SelectedItem.ToString();
                foreach (Unit u in UnitServices.GetUnitFamily(srcUnit))
                {
                    if (UnitServices.GetUnitString(u) == s)
                    {
                        return u;
                    }
                }
            }
            return Unit.Unknown;
        }

        /// <summary>
        /// With design false, only the two cell texts are rewritten, under BLOCK_STRING, and
        /// _editArray is left unchanged. With design true, the point is stored in _editArray and
        /// the whole table is reloaded and re-validated.
        /// </summary>
        private void SetPoint(int index, double x, double y, bool design)
        {
            // For an EQ in Hz, X is clamped to the range 1 to 1048576 before it is used. For
            // example, 0.3 becomes 1.
            if (xunit == Unit.Hz && _isEq)
            {
                if (x > 1048576.0)
                {
                    x = 1048576.0;
                }
                if (x < 1.0)
                {
                    x = 1.0;
                }
            }
            if (!design)
            {
                using (new Blocker(BLOCK_STRING))
                {
                    string sx = UnitServices.GetString(_unitRefs.Value, x, xunit, xunit);
                    string sy = UnitServices.GetString(_unitRefs.Value, y, yunit, yunit);

                    fpSpreadSweepPoints_Sheet1.Cells[index, COLUMN_FREQ].Text = sx;
                    fpSpreadSweepPoints_Sheet1.Cells[index, COLUMN_LEVEL].Text = sy;
                }
            }
            else
            {
                // The arrays are changed in place and then passed to LoadGrid, which builds a new
                // OmDataArray from them.
                TelviRixDoubleArray xs = _editArray.XValues;
                TelviRixDoubleArray ys = _editArray.YValues;
                xs[index] = x;
                ys[index] = y;
                LoadGrid(xs, ys);
            }

        }

        /// <summary>
        /// Removes count points starting at row. If the graph selection now points past the end, it
        /// moves to the new last point: with 3 points, point 2 selected and row 2 deleted, the
        /// selection becomes 1, and with none left it becomes -1.
        /// </summary>
        private void RemovePoint(int row, int count)
        {
            var xs = new List<double>(_editArray.XValues);
            var ys = new List<double>(_editArray.YValues);

            xs.RemoveRange(row, count);
            ys.RemoveRange(row, count);
            if (eqGraph.SelectedPoint >= xs.Count)
            {
                eqGraph.SelectedPoint = xs.Count - 1;
            }
            LoadGrid(xs.ToArray(), ys.ToArray());
        }

        /// <summary>
        /// Level given to new points at the ends of the table. Without a default level, or for any
        /// curve that is not absolute, it is the value 1 in Percent converted into yunit. Otherwise
        /// it is the stored default read in yunit.
        /// </summary>
        private double DefaultYValue
        {
            get
            {
                if (_defaultLevel == null || _eqType != EQType.AbsoluteCurve)
                {
                    return UnitServices.GetDouble(_unitRefs.Value, 1, Unit.Percent, yunit);
                }
                return _defaultLevel.GetValue(UnitServices.GetUnitString(yunit));
            }
        }

        /// <summary>
        /// Chooses X (and Y) for a point inserted at row. Empty table (-1): middle of the axis
        /// range. At the end: between the last X at or below the axis maximum and the maximum. At
        /// the start: between the axis minimum and the first X at or above it. Inside the table:
        /// between the two neighbours, with Y interpolated from the curve. For example, inserting
        /// at row 2 of 100, 1000, 10000 Hz on a log axis gives about 3162 Hz.
        /// </summary>
        private void InsertPoint(int row)
        {
            var xs = new List<double>(_editArray.XValues);
            var ys = new List<double>(_editArray.YValues);

            double newx, newy;

            if (row == -1)
            {
                newx = InterpolateX(eqGraph.xAxisModel.Minimum, eqGraph.xAxisModel.Maximum);
                newy = DefaultYValue;
            }
            else
                if (row == xs.Count)
                {
                    // On an empty table row equals Count (0), so this branch runs: the point is
                    // placed between the axis minimum and maximum, and the Add below stores it.
                    double prev = xs.Count == 0 ? eqGraph.xAxisModel.Minimum : xs.LastOrDefault(d => d <= eqGraph.xAxisModel.Maximum);
                    double next = eqGraph.xAxisModel.Maximum;
                    // If the last point already sits at the axis maximum the midpoint would equal
                    // it, so the point before is used as the lower bound instead.
                    if (prev == next)
                    {
                        prev = row > 0 ? xs[row - 1] : eqGraph.xAxisModel.Minimum;
                    }
                    newx = InterpolateX(prev, next);
                    newy = DefaultYValue;
                }
                else
                    if (row == 0)
                    {
                        double prev = eqGraph.xAxisModel.Minimum;
                        double next = xs.Count == 0 ? eqGraph.xAxisModel.Maximum : xs.FirstOrDefault(d => d >= prev);
                        // If the first point already sits at the axis minimum, the following point
                        // (or the axis maximum) is used as the upper bound.
                        if (prev == next)
                        {
                            next = row < xs.Count - 1 ? xs[row + 1] : eqGraph.xAxisModel.Maximum;
                        }
                        newx = InterpolateX(prev, next);
                        newy = DefaultYValue;
                    }
                    else
                    {
                        newx = InterpolateX(xs[row - 1], xs[row]);
                        // Only inside the table is Y interpolated from the neighbours, using the
                        // axis log flags. The end cases use DefaultYValue.
                        newy = Interpolation.InterpolateYLimit(newx, xs.ToArray(), ys.ToArray(), eqGraph.xAxisModel.IsLog,
                            eqGraph.leftAxisModel.IsLog);
                    }

            if (xs.Count == 0)
            {
                xs.Add(newx);
            }
            else
            {
                xs.Insert(row, newx);
            }

            if (ys.Count == 0)
            {
                ys.Add(newy);
            }
            else
            {
                ys.Insert(row, newy);
            }

            LoadGrid(xs.ToArray(), ys.ToArray());
        }

        /// <summary>
        /// Midpoint of x1 and x2 in the axis's own scale. Log axis: 100 and 10000 give ratio
        /// sqrt(100) = 10 and 1000. Linear axis: 100 and 300 give 200.
        /// </summary>
        private double InterpolateX(double x1, double x2)
        {
            double newx;
            if (eqGraph.xAxisModel.IsLog)
            {
                double ratio = Math.Pow(x2 / x1, 0.5);
                newx = x1 * ratio;
            }
            else
            {
                double diff = (x2 - x1) / 2;
                newx = x1 + diff;
            }
            return newx;
        }

        /// <summary>
        /// Parses text typed into a cell and stores it in _editArray in place. On an APException
        /// the previous X and Y are restored. The finally block always reloads, so the cell text is
        /// reformatted and every check is run again.
        /// </summary>
        private void SetProposedValue(int row, int col, string proposed)
        {
            double xvalorig = _editArray.XValues[row];
            double yvalorig = _editArray.YValues[row];

            // validate it can be converted to double
            try
            {
                switch (col)
                {
                    case COLUMN_FREQ:
                        Unit usedUnit = xunit;
                        double d = UnitServices.GetDouble(_unitRefs.Value, proposed, xunit, _editArray.XValues[row], out usedUnit);
                        // The parser reports which unit the text was read in. A frequency typed in
                        // any unit other than xunit is rejected, while the level column accepts
                        // the parsed value whatever unit was typed.
                        if (usedUnit != xunit) throw new APException(ResourceService.GetString(CoreError.InvalidUnitName), APError.DefaultingToUnit);
                        // Without a default level, an EQ frequency in Hz is clamped to the range 1
                        // to 1048576. For example, 2000000 becomes 1048576.
                        if (_defaultLevel == null && xunit == Unit.Hz && _isEq)
                        {
                            if (d < 1.0)
                            {
                                d = 1.0;
                            }
                            if (d > 1048576.0)
                            {
                                d = 1048576.0;
                            }
                        }
                        _editArray.XValues[row] = d;
                        break;

                    case COLUMN_LEVEL:
                        Unit usedunitlevel = yunit;
                        _editArray.YValues[row] = UnitServices.GetDouble(_unitRefs.Value, proposed, yunit, _editArray.YValues[row], out usedunitlevel);
                        break;
                }
            }
            catch (APException asp1Ex)
            {
                ErrorService.ReportError(asp1Ex, log: false);
                _editArray.XValues[row] = xvalorig;
                _editArray.YValues[row] = yvalorig;
            }
            finally
            {
                LoadGrid(_editArray.XValues, _editArray.YValues);
            }
        }

        /// <summary>
        /// Limits for absolute curves, in _yunitAbs: 1e-9 or more and no upper bound.
        /// </summary>
        private const double MAXABSLEVEL = double.PositiveInfinity;
        private const double MINABSLEVEL = 1e-9;

        /// <summary>
        /// Returns the row indexes whose level is NaN or out of range. Levels are first converted
        /// to dB (relative curves) or _yunitAbs (absolute curves). For example, a relative curve
        /// without a default level flags 150 dB and -120 dB but not 99 dB.
        /// </summary>
        private IEnumerable<int> CheckRangeTable(double[] ys)
        {
            List<int> export = new List<int>();

            double minvalue = _eqType == EQType.RelativeCurve ? MinRelLevel : MINABSLEVEL;
            double maxvalue = _eqType == EQType.RelativeCurve ? MaxRelLevel : MAXABSLEVEL;
            Unit u = _eqType == EQType.RelativeCurve ? Unit.dB : _yunitAbs;
            double[] vals = UnitServices.ConvertTo(_unitRefs.Value, ys, yunit, u);
            for (int i = 0; i < vals.Length; ++i)
            {
                if (double.IsNaN(vals[i]) || vals[i] < minvalue || vals[i] > maxvalue)
                {
                    export.Add(i);
                }
            }

            return export;
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        /// <summary>
        /// The OK button already has DialogResult.OK. A CancelException from the commit closes the
        /// dialog as cancelled. Any other APException sets DialogResult to None, so the dialog
        /// stays open, and UserDeclined is not reported.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                _commitChanges(_editArray, xunit, yunit, eqGraph.xAxisModel.IsLog, eqGraph.leftAxisModel.IsLog, PromptForEqName);
            }
            catch (CancelException)
            {
                DialogResult = DialogResult.Cancel;
            }
            catch (APException ex)
            {
                if (ex.ErrorCode != APError.UserDeclined)
                {
                    ErrorService.ReportError(ex, log: false);
                }
                DialogResult = DialogResult.None;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
            {
                WindowUtilities.RestoreWindowPreferences(this, Name);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (!DesignMode)
            {
                WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.Layout);
            }
            base.OnFormClosed(e);
        }

        /// <summary>
        /// True when either unit or any X or Y value differs from the constructor snapshot.
        /// Changing a unit alone counts as a change even if the values convert back exactly.
        /// </summary>
        private bool HasChanged
        {
            get
            {
                return ((xunit != _origXUnit) 
                        || (yunit != _origYUnit) 
                        || (!_editArray.XValues.AreArraysEqual(_origXValues))
                        || (!_editArray.YValues.AreArraysEqual(_origYValues)));
            }
        }


        /// <summary>
        /// Only closes that end with DialogResult Cancel ask the user. Answering No, or an
        /// APException while checking, keeps the dialog open.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.None || e.CloseReason == CloseReason.UserClosing)
            {
                if (DialogResult == DialogResult.Cancel)
                {
                    try
                    {
                        if (HasChanged)
                        {
                            if (MessageBox.Show(Resources.ConfirmCancelChanges, Resources.CancelChangesTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                e.Cancel = true;
                            }
                        }
                    }
                    catch (APException ex)
                    {
                        ErrorService.ReportError(ex, log: false);
                        e.Cancel = true;
                    }
                }
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Converts each level to Percent, takes 1/value, and converts back. For example, 2 in
        /// Percent becomes 0.5.
        /// </summary>
        private void toolStripButtonInvert_Click(object sender, EventArgs e)
        {
            // recip y
            MathArray newY = new MathArray(UnitServices.ConvertTo(_unitRefs.Value, _editArray.YValues, yunit, Unit.Percent));
            MathArray recip = 1.0 / newY;

            LoadGrid(_editArray.XValues, UnitServices.ConvertTo(_unitRefs.Value, (double[])recip, Unit.Percent, yunit));
        }

        /// <summary>
        /// Entering a cell selects the matching point on the graph.
        /// </summary>
        private void fpSpreadSweepPoints_EnterCell(object sender, FarPoint.Win.Spread.EnterCellEventArgs e)
        {
            eqGraph.SelectedPoint = e.Row;
        }

        private void toolStripButtonZoom_Click(object sender, EventArgs e)
        {
            eqGraph.IsZoomActive = toolStripButtonZoom.Checked;
        }

        private void toolStripButtonGraphProperies_Click(object sender, EventArgs e)
        {
            eqGraph.ShowPropertiesDialog(string.Empty);
        }

        private void toolStripButtonResetZoomPan_Click(object sender, EventArgs e)
        {
            // Undoing zoom and pan also turns zoom mode off by unchecking its button.
            eqGraph.UndoZoomPan();
            toolStripButtonZoom.Checked = false;
        }

        /// <summary>
        /// Passed to the commit delegate so that it can ask the user for a table name, with eqName
        /// as the initial text.
        /// </summary>
        private string PromptForEqName(string eqName)
        {
            return InputForm.InputBox(Resources.NewEqTableNamePrompt, Resources.NewEqTableTitle, true, eqName, null, null, this);
        }

        /// <summary>
        /// Opens the editor for a relative EQ with Hz/Percent data, no default level and import
        /// enabled. Because no default level is given, the levels are shown in dB and limited to
        /// ±100. Returns true only when the dialog closes with OK.
        /// </summary>
        public static bool EditEqTable(EditEqParams eqParams, IWin32Window parentWindow, HelpContextId helpId)
        {
            using (var dlg = new EditEQTableDialog(eqParams.EqData, Unit.Hz, Unit.Percent, Unit.Percent,
                eqParams.UnitReferences, EQType.RelativeCurve, true, eqParams.CommitChanges, eqParams.EqGraph, null, helpId, Resources.ColumnHeader_FrequencyFormat, true))
            {
                return (dlg.ShowDialog(parentWindow) == DialogResult.OK);
            }
        }
    }
}
