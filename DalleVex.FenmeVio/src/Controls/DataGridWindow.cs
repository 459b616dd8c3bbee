/*
 * Shows the results of one measurement as spreadsheet tabs in a form, with one APSheetView per
 * result, and keeps the tabs, toolbar and visible rows in step with the ResultCollection passed
 * in. The constructor builds the sheets and subscribes to collection, measurement, project-lock
 * and scroll events. Collection events rebuild or prune fpSpread1.Sheets, then SetActiveSheet
 * selects the sheet of the collection's active result. UpdateButtonsAndViewport then refreshes the
 * unit, channel, point-count and data-set controls, and UpdateViewPort has the active sheet fill
 * only the rows on screen. Sheet changes the window makes itself run inside a Blocker scope for
 * BlockString, and the handlers that test that key skip their work, so tab switching does not feed
 * back into the collection. Dispose detaches the handlers the constructor attached.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls.DataGrid;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.State.Statebase.Facade;
using DalleVex.Common;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.Common;
using FarPoint.Win.Spread;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// Form hosting the spread control and its toolbar; each sheet gets this form as parent through
    /// SetParent, and through ISheetViewParent it reaches the form's visibility, layout suspension
    /// and graphics.
    /// </summary>
    internal class DataGridWindow : Form, ISheetViewParent
    {
        #region Member variables
        /// <summary>
        /// Key for the saved window placement, one per measurement type. For example, type Foo
        /// gives "DataGridWindow_Foo". OnLoad restores the placement under this key and OnClosed
        /// saves it.
        /// </summary>
        private readonly string _windowPreferenceName;

        /// <summary>
        /// Held so that Dispose can unsubscribe FullNameChanged; Dispose sets it to null.
        /// </summary>
        private BaseMeasurement _measurement;
        /// <summary>
        /// Source of every sheet; its ActiveResult decides which tab is active. Dispose sets it to
        /// null after unsubscribing.
        /// </summary>
        private ResultCollection _resultCollection;

        /// <summary>
        /// Caller-supplied actions run by the export and import buttons; both are cleared in
        /// Dispose.
        /// </summary>
        private Action _doExport;
        private Action _doImport;

        /// <summary>
        /// Key given to Blocker; fpSpread1_ActiveSheetChanged, scrollBar_ValueChanged and
        /// OnMouseWheel test it with Blocker.IsBlocked and return at once while a scope with this
        /// key is open.
        /// </summary>
        private const string BlockString = "DataGridWindow";

        /// <summary>
        /// Set at the end of a completed Dispose so the cleanup body runs only once.
        /// </summary>
        private bool disposed;
        #endregion

        #region Construction/Destruction
        /// <summary>
        /// Order matters here. _resultCollection must be assigned before InsertMoveSpreadSheets,
        /// because SetActiveSheet reads its ActiveResult. ActiveSheetChanged and CellClick are
        /// hooked only after the first sheets are in place. The window is not yet visible, so the
        /// UpdateButtonsAndViewport calls made during construction return early, and
        /// OnVisibleChanged catches up later.
        /// </summary>
        public DataGridWindow(BaseMeasurement meas, ResultCollection results, Action doExport, Action doImport)
        {
            InitializeComponent();
            // Overrides the false value that InitializeComponent assigns.
            fpSpread1.RetainSelectionBlock = true;
            fpSpread1.ColumnSplitBoxPolicy = SplitBoxPolicy.Always;
            fpSpread1.RowSplitBoxPolicy = SplitBoxPolicy.Always;
            // Installs an APVScrollBar before hooking Scroll and ValueChanged, so the handlers sit
            // on this instance. Dispose later unhooks them from whatever
            // fpSpread1.VerticalScrollBar returns at that time.
            fpSpread1.VerticalScrollBar = new APVScrollBar() {Renderer = new DefaultScrollBarRenderer()};
            fpSpread1.VerticalScrollBar.Scroll += VScrollBar_Scroll;
            fpSpread1.VerticalScrollBar.ValueChanged += scrollBar_ValueChanged;
            fpSpread1.AllowSheetMove = false;
            // For example, a measurement whose MeasurementType prints as Sweep gives
            // "DataGridWindow_Sweep".
            _windowPreferenceName = $@"DataGridWindow_{meas.MeasurementType}";

            _measurement = meas;
            _measurement.FullNameChanged += Name_ValueChanged;

            // A change in project lock re-runs the toolbar refresh; it is unhooked in Dispose
            // inside the _measurement null check.
            OmManager.Instance.Statebase.ProjectLocked.ValueChanged += ProjectLockedOnValueChanged;
            // Binds the Enabled state of the import and clear-data buttons to bindings built over
            // the results; Dispose clears both bindings.
            EventBindings.Set(toolStripButtonImport, new ImportDataBinding(results), EventBindings.Type.Enabled);
            EventBindings.Set(toolStripDropDownButtonClearData, new ClearDataBinding(results), EventBindings.Type.Enabled);
            _resultCollection = results;
            _resultCollection.ResultsInsertedOrMoved += ResultCollectionOnResultsInsertedOrMoved;
            _resultCollection.ResultsRemoved += ResultCollectionOnResultsRemoved;
            // Removal of secondary results goes through the same handler as removal of primary
            // results.
            _resultCollection.SecondaryResultsRemoved += ResultCollectionOnResultsRemoved;
            _resultCollection.ActiveResultChanged += ResultCollection_ActiveResultChanged;
            _resultCollection.AfterDataSetsChanged += ResultCollection_AfterDataSetsChanged;
            var existingSheetViews = new List<APSheetView>();
            // Secondary results are skipped because CreateSheetView on their primary already
            // returns their sheet right after the primary's sheet.
            foreach (ResultBase currentResult in _resultCollection)
            {
                if (!currentResult.IsSecondary)
                {
                    existingSheetViews.AddRange(CreateSheetView(currentResult));
                }
            }
            // For example, results A (with secondary A2) and B give the tab order A, A2, B.
            InsertMoveSpreadSheets(existingSheetViews);
            // Fills the points combo with the localized name of each GraphPointsEnumeration entry
            // and preselects the name for the active result's NumberOfGraphPoints.
            Utility.LoadComboBoxStrings(toolStripComboBoxPoints.ComboBox, Enumerations.GraphPointsEnumeration.Select(ng => ResourceService.GetString(ng)).ToList(), null, ResourceService.GetString(_resultCollection.ActiveResult.NumberOfGraphPoints));
            // Hooked only after the initial sheets exist, so building them does not run the
            // tab-change logic.
            fpSpread1.ActiveSheetChanged += fpSpread1_ActiveSheetChanged;
            fpSpread1.CellClick += fpSpread1_CellClick;
            this._doExport = doExport;
            this._doImport = doImport;
        }

        /// <summary>
        /// Creates the appropriate sheet view object which can be displayed in the DataGridWindow. 
        /// </summary>
        /// <param name="result"></param>
        /// <returns>The APSheetview created by this method. If the result has a secondary result, then the secondary result's APSheetView is also returned.</returns>
        /// <exception cref="ArgumentException">No APSheetView is availably which can accommodate this result type.</exception>
        internal static IEnumerable<APSheetView> CreateSheetView(ResultBase result)
        {
            APSheetView sheet;
            // The first matching test picks the sheet class. Named result types are tested first,
            // then the DataTable display type, then meter, then XY. A type that is both a meter
            // and XY therefore gets a MeterSheetView.
            MeasurementResultType viewType = result.ViewType;
            if (viewType.Equals(MeasurementResultType.InstantaneousErrorRate) ||
                viewType.Equals(MeasurementResultType.CumulativeErrors))
            {
                sheet = new DigitalErrorSheetView();
            }
            else if (viewType.Equals(MeasurementResultType.TotalErrors))
            {
                sheet = new DigitalErrorMeterSheetView();
            }
            else if (viewType.Equals(MeasurementResultType.DimDistortionProductRatio) ||
                     viewType.Equals(MeasurementResultType.DistortionProductRatioMeter) ||
                     viewType.Equals(MeasurementResultType.DistortionProductLevelMeter))
            {
                sheet = new DistortSheetView();
            }
            else if (viewType.Equals(MeasurementResultType.Metadata))
            {
                sheet = new MetaDataSheetView();
            }
            else if (viewType.Equals(MeasurementResultType.BitsMeter))
            {
                sheet = new BitsMeterSheetView();
            }
            else if (viewType.Equals(MeasurementResultType.CompareBitstream))
            {
                sheet = new CompareBitstreamSheetView();
            }
            else if (viewType.Equals(MeasurementResultType.ThieleSmall))
            {
                sheet = new Controls.DataGrid.ThieleSmallSheetView();
            }
            else if (viewType.DisplayType == ResultDisplayType.DataTable)
            {
                sheet = new Controls.DataGrid.DataTableSheetView();
            }
            else if (viewType.IsMeter())
            {
                sheet = new MeterSheetView();
            }
            else if (viewType.IsXy())
            {
                sheet = new BatchSheetView();
            }
            else
            {
                // A view type matching none of the tests throws an ArgumentException with no
                // message, which reaches the constructor or
                // ResultCollectionOnResultsInsertedOrMoved.
                throw new ArgumentException();
            }

            // The list always starts with this result's own sheet.
            List<APSheetView> result1 = new List<APSheetView>();
            result1.Add(sheet);
            // Initialize runs before DisplayChannel is copied from the result.
            sheet.Initialize(result);
            sheet.DisplayChannel = (int)result.DisplayChannel;

            // This call recurses, so a chain returns in order: the result, its secondary, then
            // that secondary's secondary.
            if (result.HasSecondaryResult)
            {
                result1.AddRange(CreateSheetView(result.SecondaryResult));
            }
            return result1;
        }
        #endregion

        #region Event Hookups
        /// <summary>
        /// For each removed result, and its secondary if it has one, removes and disposes the first
        /// sheet whose Result is the same object. The removal runs inside the Blocker scope, so tab
        /// changes caused by it are ignored. SetActiveSheet then runs outside the scope to select
        /// the collection's active result, and it closes the window if no sheets remain.
        /// </summary>
        private void ResultCollectionOnResultsRemoved(IEnumerable<ResultBase> removedResults)
        {
            using (new Blocker(BlockString))
            {
                foreach (ResultBase removedResult in removedResults)
                {
                    var removedResultList = new List<ResultBase>() { removedResult };
                    if (removedResult.HasSecondaryResult)
                    {
                        removedResultList.Add(removedResult.SecondaryResult);
                    }

                    foreach (ResultBase result in removedResultList)
                    {
                        foreach (APSheetView sheet in fpSpread1.Sheets)
                        {
                            if (ReferenceEquals(sheet.Result, result))
                            {
                                // Sheets is changed during its own foreach, so the break right
                                // after the removal is what ends that enumeration.
                                fpSpread1.Sheets.Remove(sheet);

                                DisposeSheet(sheet);

                                break;
                            }
                        }
                    }
                }
            }
            SetActiveSheet(_resultCollection.ActiveResult);
        }

        /// <summary>
        /// Builds the complete new tab order from orderedList. It reuses any sheet already showing
        /// a result, matched by reference, and creates sheets only for results that have none. The
        /// spread's sheets are then replaced in that order.
        /// </summary>
        private void ResultCollectionOnResultsInsertedOrMoved(List<ResultBase> orderedList)
        {
            List<APSheetView> newOrderedSheets = new List<APSheetView>();

            foreach (ResultBase currentResult in orderedList)
            {
                bool existingView = false;
                foreach (APSheetView sheet in fpSpread1.Sheets)
                {
                    if (ReferenceEquals(sheet.Result, currentResult))
                    {
                        existingView = true;
                        newOrderedSheets.Add(sheet);
                        break;
                    }
                }

                if (!existingView)
                {
                    if (currentResult.IsSecondary)
                    {
                        // The primary's index in orderedList is used as a position in
                        // newOrderedSheets. This lines up while each earlier entry has added
                        // exactly one sheet. For example, with orderedList [A, S], where S is A's
                        // secondary and A's sheet exists, newOrderedSheets is [A], the index is 0,
                        // and S's sheet is inserted at 1.
                        int index = orderedList.IndexOf(currentResult.GetPrimary()); //get the primary.. then get the index
                        // Only the first returned sheet is inserted.
                        APSheetView[] sheetViews = CreateSheetView(currentResult).ToArray(); //graph graphs can only have one view sheet
                        newOrderedSheets.Insert(index + 1, sheetViews[0]); //add it directly below it.
                    }
                    else
                    {
                        IEnumerable<APSheetView> sheets = CreateSheetView(currentResult);
                        newOrderedSheets.AddRange(sheets);
                    }                    
                }
            }

            InsertMoveSpreadSheets(newOrderedSheets);
        }

        /// <summary>
        /// A change in data sets can change the data-set combo, the clear-data menu and whether
        /// export is enabled, and UpdateButtonsAndViewport rebuilds all of these.
        /// </summary>
        private void ResultCollection_AfterDataSetsChanged(object sender, EventArgs e)
        {
            // only need to update new page
            UpdateButtonsAndViewport();
        }

        /// <summary>
        /// Refreshes the toolbar when the project's locked state changes.
        /// </summary>
        private void ProjectLockedOnValueChanged(object sender, EventArgs eventArgs)
        {
            UpdateButtonsAndViewport();
        }

        /// <summary>
        /// Mirrors an active-result change made on the collection side into the tab selection.
        /// </summary>
        private void ResultCollection_ActiveResultChanged(ResultBase result)
        {
            SetActiveSheet(result);
        }

        /// <summary>
        /// Scans every sheet with no break, so each sheet whose Result is this object becomes
        /// active in turn and the last one wins. ActiveSheet is set inside the Blocker scope, so
        /// fpSpread1_ActiveSheetChanged does not write the result back to the collection. A result
        /// with no sheet selects nothing, but the close check still runs.
        /// </summary>
        private void SetActiveSheet(ResultBase result)
        {
            foreach (APSheetView sheet in fpSpread1.Sheets)
            {
                if (ReferenceEquals(sheet.Result, result))
                {
                    using (new Blocker(BlockString))
                    {
                        fpSpread1.ActiveSheet = sheet;
                    }
                    UpdateButtonsAndViewport();
                }
            }

            // this window was just a view of the selected data page, close it
            if (fpSpread1.Sheets.Count == 0 && Visible)
            {
                Close();
            }
        }

        /// <summary>
        /// Removes the unit handlers, which are attached only while the sheet is the toolbar's
        /// current sheet. It detaches the parent before disposing, so the sheet stops referring to
        /// this window.
        /// </summary>
        private void DisposeSheet(APSheetView sheet)
        {
            if (sheet.XAxisModel != null)
            {
                sheet.XAxisModel.DisplayUnitChanged -= XUnitChanged;
            }

            if (sheet.YAxisModel != null)
            {
                sheet.YAxisModel.DisplayUnitChanged -= YUnitChanged;
            }            
            sheet.SetParent(null);
            sheet.Dispose();
        }

        /// <summary>
        /// Raised by the measurement's FullNameChanged, but the title is taken from
        /// _resultCollection.Name, the same source OnLoad uses.
        /// </summary>
        private void Name_ValueChanged(object sender, EventArgs e)
        {
            Text = _resultCollection.Name;
        }

        #endregion

        #region Protected
        /// <summary>
        /// The title is set before base.OnLoad, and the saved placement is restored after
        /// base.OnLoad so that it overrides the designer size and position.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            Text = _resultCollection.Name;

            base.OnLoad(e);
            if (_windowPreferenceName.Length > 0)
            {
                WindowUtilities.RestoreWindowPreferences(this, _windowPreferenceName);
            }
        }

        /// <summary>
        /// Runs after the form is shown, when toolbar items have real widths to measure.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            UpdateMinimumWidth();
        }

        /// <summary>
        /// Raises MinimumSize.Width so that every visible toolbar item fits; the width is only ever
        /// increased. It does nothing while the form is minimized or the toolbar is hidden, when
        /// the widths would be meaningless.
        /// </summary>
        private void UpdateMinimumWidth()
        {
            if (WindowState == FormWindowState.Minimized || !apToolStrip1.Visible)
            {
                return;
            }

            int totalWidth = 0;
            foreach (ToolStripItem item in apToolStrip1.Items)
            {
                if (item.Visible)
                {
                    int sizeChange = 2;
                    // An item that has no width yet is forced through layout by widening the form
                    // in growing steps. For example, three passes add 2, 4 and 6 px, which is 12
                    // px in total.
                    while (item.Width == 0)
                    {
                        this.Size = new Size(Width + sizeChange, Height);
                        sizeChange += 2;
                    }
                    // For example, an item 23 px wide with left and right padding of 2 each counts
                    // as 27 px.
                    int buttonWidth = item.Padding.Left + item.Width + item.Padding.Right;
                    totalWidth += buttonWidth;
                }
            }
            // Adds the frame border and the 3D border once for each side of the form.
            totalWidth += SystemInformation.FrameBorderSize.Width * 2;
            totalWidth += SystemInformation.Border3DSize.Width * 2;

            // Only grows the width; a wider minimum set earlier is kept, and the height is
            // untouched.
            if (totalWidth > MinimumSize.Width)
            {
                MinimumSize = new Size(totalWidth, MinimumSize.Height);
            }
        }

        /// <summary>
        /// Saves the placement with PreferencesType.Max before base.OnClosed runs.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (_windowPreferenceName.Length > 0)
            {
                WindowUtilities.SaveWindowPreferences(this, _windowPreferenceName, PreferencesType.Max);
            }
            base.OnClosed(e);
        }
        #endregion

        #region Event handling
        /// <summary>
        /// Scrolling with the wheel changes which rows are visible, so the viewport is refilled
        /// unless a Blocker scope is open.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (Blocker.IsBlocked(BlockString))
            {
                return;
            }
            UpdateViewPort();
        }

        /// <summary>
        /// Refills the visible rows after each scroll-bar value change, except while the window
        /// itself is moving things inside a Blocker scope.
        /// </summary>
        private void scrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (Blocker.IsBlocked(BlockString))
            {
                return;
            }
            UpdateViewPort();
        }


        /// <summary>
        /// For large jumps and thumb dragging, pumps the pending paint messages right away so the
        /// grid repaints while scrolling. Small steps and the end events are left to normal
        /// painting.
        /// </summary>
        private void VScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            bool pumpNow = false;
            switch (e.Type)
            {
                case ScrollEventType.LargeDecrement:
                case ScrollEventType.LargeIncrement:
                case ScrollEventType.ThumbPosition:
                case ScrollEventType.ThumbTrack:
                    // Pump the paint message queue
                    pumpNow = true;
                    break;
                case ScrollEventType.SmallDecrement:
                case ScrollEventType.SmallIncrement:
                case ScrollEventType.First:
                case ScrollEventType.Last:
                case ScrollEventType.EndScroll:
                    break;
                default:
                    // All nine ScrollEventType values are listed above, so this branch runs only
                    // for a value outside the enum.
                    throw new ArgumentOutOfRangeException();

            }

            if(pumpNow)
                Utility.PeekAndPumpMessages(this.Handle, Utility.PeekAndPumpMessageType.PaintMessages, false);
        }

        /// <summary>
        /// A resize changes how many rows are visible, so the viewport is refilled both during the
        /// resize and at its end.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateViewPort();
        }

        protected override void OnResizeEnd(EventArgs e)
        {
            base.OnResizeEnd(e);
            UpdateViewPort();
        }
        

        /// <summary>
        /// Converts the sheet to its index in fpSpread1.Sheets and returns the top row of row
        /// viewport 0 for that sheet.
        /// </summary>
        public int GetFirstVisibleRow(SheetView sheet)
        {
            var sheetIndex = fpSpread1.Sheets.IndexOf(sheet);
            return fpSpread1.GetViewportTopRow(sheetIndex, 0);
        }

        public int GetLastVisibleRow(SheetView sheet)
        {
            var sheetIndex = fpSpread1.Sheets.IndexOf(sheet);
            return fpSpread1.GetViewportBottomRow(sheetIndex, 0);
        }

        /// <summary>
        /// Reads the visible row range of row viewport 0 on the active sheet and passes it to the
        /// sheet, which fills those rows and may report a different top row. The method then
        /// scrolls to keep either the bottom or the top in place, and reloads the values. If the
        /// sheet's row count changed along the way, it runs again, because the visible range
        /// depends on the row count. It stops once a pass leaves the count unchanged.
        /// </summary>
        internal void UpdateViewPort()
        {
            fpSpread1.SuspendLayout();
            int visibleTopRow = fpSpread1.GetViewportTopRow(0);
            int visibleBottomRow = fpSpread1.GetViewportBottomRow(0);
            APSheetView apSheet = (APSheetView)fpSpread1.ActiveSheet;

            if (apSheet != null) //get out if there is nothing to view
            {
                int previousSheetRowCount = apSheet.RowCount;

                int curTopRow = apSheet.UpdateViewPort(visibleTopRow, visibleBottomRow);
                if (curTopRow != visibleTopRow)
                {
                    visibleTopRow = curTopRow;
                }

                // When the viewport's bottom row index equals the sheet's RowCount, the bottom is
                // anchored. Otherwise the top row chosen by the sheet is anchored.
                if(visibleBottomRow == apSheet.RowCount)
                    fpSpread1.ShowRow(0, visibleBottomRow, VerticalPosition.Bottom);
                else
                    fpSpread1.ShowRow(0, visibleTopRow, VerticalPosition.Top);

                apSheet.UpdateValues();

                // For example, a sheet that grows from 100 to 120 rows during this pass makes a
                // second pass, which reads the new range and normally finds the count stable.
                if (apSheet.RowCount != previousSheetRowCount)
                {
                    // if the number of rows on the sheet changed, re-run this method, as the visible range
                    // can change as a result of the row count changing.
                    fpSpread1.ResumeLayout();
                    UpdateViewPort();
                }
            }
            fpSpread1.ResumeLayout();
        }

        /// <summary>
        /// UpdateButtonsAndViewport returns at once while the window is hidden, so a refresh
        /// skipped in that state is done here when the window becomes visible.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // since this method does view port update code, only execute code if meter dialog is visible
            // or it becomes visible
            if (Visible)
            {
                UpdateButtonsAndViewport();                
            }
        }

        #endregion

        #region Private methods
        /// <summary>
        /// Inserts/Moves the selected spread sheets to a new calculated position in the datagrid
        /// </summary>
        /// <param name="apSheetViews">The spread sheets in the new sorted order</param>
        private void InsertMoveSpreadSheets(IEnumerable<APSheetView> apSheetViews)
        {
            // Every sheet is cleared and added again inside the Blocker scope, so the
            // ActiveSheetChanged events raised along the way return early. Each sheet gets its
            // parent before it is added.
            using (new Blocker(BlockString))
            {
                fpSpread1.Sheets.Clear();
                foreach (APSheetView apSheetView in apSheetViews)
                {
                    apSheetView.SetParent(this);
                    fpSpread1.Sheets.Add(apSheetView);
                }
            }

            // Runs outside the Blocker scope so that the toolbar and viewport refresh inside
            // SetActiveSheet takes effect.
            SetActiveSheet(_resultCollection.ActiveResult);
        }

        /// <summary>
        /// Removes the specified sheet from the spread sheets, and add it back in in the fpSpread1_SheetChanged event handler
        /// </summary>
        /// <param name="sheets">The sheet to move</param>
        private void RemoveSpreadSheet(IEnumerable<APSheetView> sheets)
        {
            APSheetView[] sheetsToRemove = sheets.ToArray();
            using (new Blocker(BlockString))
            {
                foreach (APSheetView sheet in sheetsToRemove)
                {
                    if (sheet == null || !fpSpread1.Sheets.Contains(sheet))
                    {
                        return;
                    }
                    sheet.SetParent(null);
                    fpSpread1.Sheets.Remove(sheet);
                }
            }
            SetActiveSheet(_resultCollection.ActiveResult);
        }

        /// <summary>
        /// The import button stays hidden unless at least one sheet, active or not, reports
        /// CanImportData.
        /// </summary>
        private void UpdateButtonImport()
        {
            toolStripButtonImport.Visible = false;
            foreach (APSheetView sheet in fpSpread1.Sheets)
            {
                if (sheet.CanImportData) //if its visible, then enable the import button
                {
                    toolStripButtonImport.Visible = true;
                    return;
                }
            }
        }
        #endregion

        /// <summary>
        /// A click on a column header selects the graph channel stored in the Tag of the header
        /// cell at the even column index. For example, column 3 maps to 2, and column 4 stays 4.
        /// Setting e.Cancel keeps the spread from applying its own handling of the click.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            APSheetView sheet = (APSheetView)fpSpread1.ActiveSheet;

            if (sheet != null && e.ColumnHeader)
            {
                int column;
                if (e.Column % 2 == 0)
                {
                    column = e.Column;
                }
                else
                {
                    column = e.Column - 1;
                }
                Cell c = sheet.ColumnHeader.Cells.Get(0, column);
                // The Tag is cast with "as", so a tag that is not a GraphChannel is passed as
                // null.
                sheet.Result.SelectChannel(c.Tag as GraphChannel, false);
                
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs when the user changes tabs, not when the window changes them inside a Blocker
        /// scope. It activates the sheet and refreshes the toolbar. It then makes the sheet's
        /// PrimaryResult the collection's active result if it differs, so choosing a secondary tab
        /// makes its primary active, and it refits the minimum width to the new toolbar content.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (Blocker.IsBlocked(BlockString))
            {
                return;
            }
            APSheetView apSheet = (APSheetView)((FpSpread) sender).ActiveSheet;
                apSheet.SetActive(true);
                UpdateButtonsAndViewport();
                
                if(!ReferenceEquals(_resultCollection.ActiveResult, apSheet.PrimaryResult))
                {
                    _resultCollection.ActiveResult = apSheet.PrimaryResult;
                    UpdateMinimumWidth();
                }                
        }

        private void UpdateButtonsAndViewport() 
        {
            // Save off previous SheetView
            if (!Visible)
            {
                return;
            }

            // apToolStrip1.Tag holds the sheet the toolbar was last set up for. Comparing it with
            // the active sheet decides whether the unit handlers and unit combos must be moved to
            // a new sheet.
            APSheetView previousSheet = apToolStrip1.Tag as APSheetView;
            APSheetView currentSheet = (APSheetView)fpSpread1.ActiveSheet;

            // The previous sheet loses its unit handlers and its active flag only when a different
            // sheet has taken its place.
            if (previousSheet != null && !ReferenceEquals(previousSheet, currentSheet))
            {
                if (previousSheet.XAxisModel != null)
                {
                    previousSheet.XAxisModel.DisplayUnitChanged -= XUnitChanged;
                }
                if (previousSheet.YAxisModel != null)
                {
                    previousSheet.YAxisModel.DisplayUnitChanged -= YUnitChanged;
                }
                previousSheet.SetActive(false);
            }

            if (currentSheet != null)
            {
                apToolStrip1.Enabled = true;
                if (!ReferenceEquals(previousSheet, currentSheet))
                {
                    apToolStrip1.Tag = currentSheet;
                    currentSheet.SetActive(true);

                    if (currentSheet.YAxisModel != null)
                    {
                        currentSheet.YAxisModel.DisplayUnitChanged += YUnitChanged;

                        toolStripLabelYUnit.Visible = currentSheet.YAxisModel.UnitSelectionVisible;
                        toolStripComboBoxYUnit.Visible = toolStripLabelYUnit.Visible;
                        if (toolStripComboBoxYUnit.Visible)
                        {
                            // The X label's text is decided here by whether the Y combo shows, and
                            // the Y label's text is decided below by whether the X combo shows.
                            // For example, if X offers units and Y does not, the X label reads
                            // UnitLabel rather than XUnitLabel.
                            toolStripLabelXUnit.Text = Resources.XUnitLabel;
                            toolStripComboBoxYUnit.PopulateComboBoxEnforceMinimumWidth(currentSheet.YAxisModel.UnitList, currentSheet.YAxisModel.Unit);
                        }
                        else
                        {
                            toolStripLabelXUnit.Text = Resources.UnitLabel;
                        }

                        
                    }

                    if (currentSheet.XAxisModel != null)
                    {
                        currentSheet.XAxisModel.DisplayUnitChanged += XUnitChanged;

                        toolStripLabelXUnit.Visible = currentSheet.XAxisModel.UnitSelectionVisible;
                        toolStripComboBoxXUnit.Visible = toolStripLabelXUnit.Visible;
                        if (toolStripComboBoxXUnit.Visible)
                        {
                            toolStripLabelYUnit.Text = Resources.YUnitLabel;
                            toolStripComboBoxXUnit.PopulateComboBoxEnforceMinimumWidth(currentSheet.XAxisModel.UnitList, currentSheet.XAxisModel.Unit);
                        }
                        else
                        {
                            toolStripLabelYUnit.Text = Resources.UnitLabel;
                        }
                    }
                }
                // Runs on every refresh, even when the active sheet did not change.
                UpdateViewPort();
            }
            else
            {
                // With no active sheet, every selector is hidden, the channel and data-set lists
                // are emptied, and the toolbar and the copy button are disabled.
                toolStripLabelYUnit.Visible = false;
                toolStripComboBoxYUnit.Visible = false;
                toolStripLabelXUnit.Visible = false;
                toolStripComboBoxXUnit.Visible = false;

                toolStripComboBoxPoints.Visible = false;

                toolStripLabelDataSet.Visible = false;
                toolStripComboBoxDataSet.Visible = false;
                toolStripComboBoxDataSet.Items.Clear();
                toolStripLabelChannel.Visible = false;
                toolStripComboBoxChannel.Visible = false;
                toolStripComboBoxChannel.Items.Clear();
                apToolStrip1.Enabled = false;
                toolStripButtonCopy.Enabled = false;
            }

            // These three refreshes run in both branches, and each one handles a missing or
            // non-matching active sheet.
            UpdateButtonImport();
            UpdateNumberOfGraphPointsCombo();
            UpdateDataSelectorCombo();
            UpdateDisplayChannelCombo();
            
            // If any sheet can export WAV, the drop-down with its data and WAV items replaces the
            // plain export button.
            exportWavFilesToolStripMenuItem.Enabled = true;
            bool exportWav = false;
            foreach (APSheetView sheet in fpSpread1.Sheets)
            {
                if (sheet.Result.CanExportWav)
                {
                    exportWav = true;
                    break;
                }
            }
            toolStripButtonExport.Visible = !exportWav;
            toolStripDropDownButtonExport.Visible = exportWav;

            // The plain export button is enabled only if some sheet has data under AllDataSets;
            // the drop-down is not changed here.
            toolStripButtonExport.Enabled = false;
            foreach (APSheetView sheet in fpSpread1.Sheets)
            {
                if (sheet.Result.HasDataSet(UserModelResources.AllDataSets))
                {
                    toolStripButtonExport.Enabled = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Called by sheets. Calls about any sheet other than the active one, or with null, are
        /// ignored. Copy is enabled only when the sheet has rows.
        /// </summary>
        public void UpdateDataControls(APSheetView sheet)
        {
            if (!ReferenceEquals(sheet, fpSpread1.ActiveSheet) || sheet == null)
            {
                return;
            }
            toolStripButtonCopy.Enabled = sheet.RowCount > 0;
            UpdateNumberOfGraphPointsCombo();
            UpdateDataSelectorCombo();
            UpdateDisplayChannelCombo();
        }

        /// <summary>
        /// Rebuilds the channel list from DisplayChannelSetting.Values and selects the entry at its
        /// Value index. Setting SelectedIndex raises ComboBoxDisplayChannel_SelectedIndexChanged,
        /// which writes to the result only when the index differs from the current channel.
        /// </summary>
        private void UpdateDisplayChannelCombo()
        {
            APSheetView apSheetView = fpSpread1.ActiveSheet as APSheetView;
            if (apSheetView != null)
            {
                toolStripLabelChannel.Visible = apSheetView.Result.HasDisplayChannel;
                toolStripComboBoxChannel.Items.Clear();
                toolStripComboBoxChannel.Visible = apSheetView.Result.HasDisplayChannel;
                if (apSheetView.Result.DisplayChannelSetting != null)
                {
                    foreach (string s in apSheetView.Result.DisplayChannelSetting.Values)
                    {
                        toolStripComboBoxChannel.Items.Add(s);
                    }

                    toolStripComboBoxChannel.SelectedIndex = apSheetView.Result.DisplayChannelSetting.Value;
                }
            }
            else
            {
                toolStripLabelChannel.Visible = false;
                toolStripComboBoxChannel.Visible = false;
            }
            
        }

        /// <summary>
        /// Only a BatchSheetView whose result is an AppendedGraphResultBase drives these controls.
        /// A BatchSheetView with another kind of result leaves them as they were, and any other
        /// sheet hides them.
        /// </summary>
        private void UpdateDataSelectorCombo()
        {
            BatchSheetView apSheetView = fpSpread1.ActiveSheet as BatchSheetView;
            if (apSheetView != null)
            {
                AppendedGraphResultBase graphResult = apSheetView.Result as AppendedGraphResultBase;
                if (graphResult != null)
                {
                    toolStripLabelDataSet.Visible = graphResult.HasActiveAcquisition;
                    toolStripComboBoxDataSet.Visible = graphResult.HasActiveAcquisition;
                    toolStripComboBoxDataSet.PopulateDataSetComboBox(graphResult.DataSets, graphResult.ActiveDataSetSingle);
                        
                    // The clear menu is rebuilt on each call: the old items are cleared, then All
                    // is added first, followed by each data set, all wired to ClearData.
                    toolStripDropDownButtonClearData.DropDownItems.ClearToolStripItems(ClearData);
                    List<DataSet> dataSets = new List<DataSet> { DataSet.All };
                    dataSets.AddRange(graphResult.DataSets);
                    toolStripDropDownButtonClearData.DropDownItems.PopulateDataSetToolStripDropDown(dataSets, ClearData, false, false);

                    // With only one data set in the list there is nothing to switch to, so the
                    // combo and its label are disabled.
                    toolStripComboBoxDataSet.Enabled = (toolStripComboBoxDataSet.Items.Count > 1);
                    toolStripLabelDataSet.Enabled = toolStripComboBoxDataSet.Enabled;
                    toolStripDropDownButtonClearData.Visible = graphResult.HasActiveAcquisition;
                }
            }
            else
            {
                toolStripLabelDataSet.Visible = false;
                toolStripComboBoxDataSet.Visible = false;
                toolStripDropDownButtonClearData.Visible = false;
            }
        }

        /// <summary>
        /// The point-count box shows only when the result offers a number of graph points and its
        /// PointCountSetting is active. Setting SelectedItem raises the points handler, which
        /// writes to the result only when the value differs.
        /// </summary>
        private void UpdateNumberOfGraphPointsCombo()
        {
            bool numberOfGraphPoints = false;
            bool showCountPoints = false;

            BatchSheetView apSheetView = fpSpread1.ActiveSheet as BatchSheetView;
            if (apSheetView != null)
            {
                AppendedGraphResultBase graphResult = apSheetView.Result as AppendedGraphResultBase;
                if (graphResult != null)
                {
                    numberOfGraphPoints = graphResult.HasNumberOfGraphPoints;
                    toolStripComboBoxPoints.Enabled = graphResult.NumberOfGraphPointsSetting.Active;
                    toolStripComboBoxPoints.SelectedItem = ResourceService.GetString(graphResult.NumberOfGraphPoints);
                    toolStripTextBoxPointCount.Text = graphResult.PointCountSetting.Text;
                    showCountPoints = (graphResult.PointCountSetting.Active && numberOfGraphPoints);
                }
            }

            toolStripTextBoxPointCount.Visible = showCountPoints;
            toolStripComboBoxPoints.Visible = numberOfGraphPoints;
            toolStripLabelPoints.Visible = numberOfGraphPoints;
        }

        /// <summary>
        /// The chosen menu item's Tag carries the DataSet to clear. An APException is reported
        /// through ErrorService and not rethrown; any other exception propagates.
        /// </summary>
        private void ClearData(object sender, EventArgs e)
        {
            var menuItem = ((ToolStripItem)sender);
            DataSet type = menuItem.Tag as DataSet;
            APSheetView sheetView = (APSheetView)fpSpread1.ActiveSheet;
            try
            {
                Utility.ClearResultData(sheetView.Result,type,this);
            }
            catch (APException exception)
            {
                ErrorService.ReportError(exception, false);
            }
        }

        private void ComboBoxNumberOfGraphPoints_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The scope keeps scroll-bar value changes caused by UpdateViewPort here from starting
            // a nested UpdateViewPort through scrollBar_ValueChanged.
            using (new Blocker(BlockString))
            {
                APSheetView apSheetView = (APSheetView) fpSpread1.ActiveSheet;
                if (apSheetView != null)
                {
                    // In localization, the end-user might select an entry with localized text,
                    // but what's stored must be independent of language. Thus the set of names
                    // need to be iterated to find the one the selected item corresponds to.
                    foreach (NumberOfGraphPoints item in Enumerations.GraphPointsEnumeration)
                    {
                        if (ResourceService.GetString(item) == toolStripComboBoxPoints.Text)
                        {
                            // Writes to the result only when the value changes, so the echo caused
                            // by UpdateNumberOfGraphPointsCombo setting SelectedItem does nothing.
                            if (apSheetView.Result.NumberOfGraphPoints != item)
                            {
                                apSheetView.Result.NumberOfGraphPoints = item;
                                UpdateViewPort();
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the chosen unit into the active sheet's X axis model; if the model then raises
        /// DisplayUnitChanged, XUnitChanged sets the combo back to the model's unit.
        /// </summary>
        private void ComboBoxXUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            APSheetView currentSheet = (APSheetView)fpSpread1.ActiveSheet;
            currentSheet.XAxisModel.Unit = toolStripComboBoxXUnit.SelectedItem.ToString();
        }

        private void ComboBoxYUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            APSheetView currentSheet = (APSheetView)fpSpread1.ActiveSheet;
            currentSheet.YAxisModel.Unit = toolStripComboBoxYUnit.SelectedItem.ToString();
        }


        /// <summary>
        /// Keeps the X unit combo in step when the active sheet's unit is changed outside this
        /// combo.
        /// </summary>
        private void XUnitChanged(object sender, EventArgs e)
        {
            APSheetView currentSheet = (APSheetView)fpSpread1.ActiveSheet;
            if (currentSheet != null) // Fixed issue: returning to the datagrid window causes unit to be reset.
            {
                toolStripComboBoxXUnit.SelectedItem = currentSheet.XAxisModel.Unit;
            }
        }

        private void YUnitChanged(object sender, EventArgs e)
        {
            APSheetView currentSheet = (APSheetView)fpSpread1.ActiveSheet;
            if (currentSheet != null) // Fixed issue: returning to the datagrid window causes unit to be reset.
            {
                toolStripComboBoxYUnit.SelectedItem = currentSheet.YAxisModel.Unit;
            }
        }

        /// <summary>
        /// Export is done entirely by the action the caller supplied.
        /// </summary>
        private void buttonItemExport_Activate(object sender, EventArgs e)
        {
            _doExport();
        }

        private void buttonItemCopy_Activate(object sender, EventArgs e)
        {
            APSheetView sheerView;
            try
            {
                sheerView = (APSheetView)fpSpread1.ActiveSheet;
            }
            catch (ArgumentException)
            {
                // From what can be observed, trying to invoke the Ctrl+C shortcut on the datagridwindow causes the click event to fire rather than
                // Tragetting just on the clipboard control, so it seems that trying to copy sets () to null. This catch is to prevent an exception 
                // thrown because of that. The same bug can be observed on our main application - no exceptions thrown though.
                return;
            }
            
            sheerView.CopyToClipboard(false);
        }

        /// <summary>
        /// Makes the selected data set active when it differs from the current one, and scrolls row
        /// viewport 0 of the active sheet back to the top row.
        /// </summary>
        private void ComboBoxAcqNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            APSheetView sheetView = fpSpread1.ActiveSheet as APSheetView;
            if (sheetView != null && !sheetView.Result.ActiveDataSetSingle.Equals(toolStripComboBoxDataSet.SelectedItem))
            {
                sheetView.Result.ActiveDataSetSingle = (DataSet) toolStripComboBoxDataSet.SelectedItem;
                fpSpread1.SetViewportTopRow(0, 0);
            }
        }

        private void ComboBoxDisplayChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            APSheetView sheetView = fpSpread1.ActiveSheet as APSheetView;
            if (sheetView != null)
            {
                ResultBase result = sheetView.Result;
                // The combo index is used directly as the channel number, because
                // UpdateDisplayChannelCombo lists Values in order and selects by the setting's
                // Value.
                if (result.HasDisplayChannel && (int) result.DisplayChannel != toolStripComboBoxChannel.SelectedIndex)
                {
                    result.DisplayChannel = (InputChannelIndex) toolStripComboBoxChannel.SelectedIndex;
                }
            }
        }

        private void buttonItemImport_Activate(object sender, EventArgs e)
        {
            _doImport();
        }

        public void SetFontSize(float size)
        {
            // obsolete now that this steemed utility is gone. Just has to be here as long as the interface exists.
        }

        #region Wav file saving
        /// <summary>
        /// Opens the WAV export dialog for the active sheet's result; without an active APSheetView
        /// nothing happens.
        /// </summary>
        private void ExportWavFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            APSheetView sheetView = fpSpread1.ActiveSheet as APSheetView;
            if (sheetView != null)
            {
                DialogService.Instance.ShowExportResultsToWavDialog(sheetView.Result);
            }
        }
        #endregion

        /// <summary>
        /// Leaving the point-count box commits its text.
        /// </summary>
        private void toolStripTextBoxPointCount_Leave(object sender, EventArgs e)
        {
            UpdatePointCount();
        }

        private void toolStripTextBoxPointCount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                UpdatePointCount();
            }
        }

        /// <summary>
        /// Applies the typed count only if it parses as an Int32, then refreshes the viewport. The
        /// box is always rewritten with the count the result holds, so unparsable text such as
        /// "abc" is replaced by the stored count.
        /// </summary>
        private void UpdatePointCount()
        {
            using (new Blocker(BlockString))
            {
                APSheetView sheetView = (APSheetView)fpSpread1.ActiveSheet;
                if (sheetView != null)
                {
                    int count;
                    if (Int32.TryParse(toolStripTextBoxPointCount.Text, out count))
                    {
                        sheetView.Result.NumberOfGraphPointsCount = count;
                        UpdateViewPort();
                    }
                    toolStripTextBoxPointCount.Text = sheetView.Result.NumberOfGraphPointsCount.ToString();
                }
            }
        }

        /// <summary>
        /// On disposal, designer components and the image manager are released and every
        /// subscription made by the constructor is removed. Unit handlers are removed from the
        /// active sheet, the one they were last attached to by the toolbar refresh. base.Dispose
        /// runs in finally, so it still runs if a step throws, but the disposed flag is set only
        /// when the try block completes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                try
                {

                    if (disposing)
                    {
                        if (this.components != null)
                        {
                            this.components.Dispose();
                            this.components = null;
                        }

                        if (this.imageManager != null)
                        {
                            this.imageManager.Dispose();
                            this.imageManager = null;
                        }

                        fpSpread1.VerticalScrollBar.Scroll -= VScrollBar_Scroll;
                        fpSpread1.VerticalScrollBar.ValueChanged -= scrollBar_ValueChanged;
                        fpSpread1.CellClick -= fpSpread1_CellClick;
                        fpSpread1.ActiveSheetChanged -= fpSpread1_ActiveSheetChanged;

                        APSheetView currentSheet = fpSpread1.ActiveSheet as APSheetView;
                        if (currentSheet != null)
                        {
                            if (currentSheet.XAxisModel != null)
                            {
                                currentSheet.XAxisModel.DisplayUnitChanged -= XUnitChanged;
                            }
                            if (currentSheet.YAxisModel != null)
                            {
                                currentSheet.YAxisModel.DisplayUnitChanged -= YUnitChanged;
                            }
                        }

                        _doExport = null;
                        _doImport = null;

                        if (_measurement != null)
                        {
                            _measurement.FullNameChanged -= Name_ValueChanged;
                            // The project-lock handler is removed only when _measurement is
                            // non-null, the same guard as the name handler.
                            OmManager.Instance.Statebase.ProjectLocked.ValueChanged -= ProjectLockedOnValueChanged;
                            _measurement = null;
                        }

                        if (_resultCollection != null)
                        {
                            _resultCollection.ResultsInsertedOrMoved -= ResultCollectionOnResultsInsertedOrMoved;
                            _resultCollection.ResultsRemoved -= ResultCollectionOnResultsRemoved;
                            _resultCollection.SecondaryResultsRemoved -= ResultCollectionOnResultsRemoved;
                            _resultCollection.ActiveResultChanged -= ResultCollection_ActiveResultChanged;
                            _resultCollection.AfterDataSetsChanged -= ResultCollection_AfterDataSetsChanged;
                            _resultCollection = null;
                        }

                        EventBindings.Clear(toolStripButtonImport);
                        EventBindings.Clear(toolStripDropDownButtonClearData);
                    }
                    this.disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        #region Auto Generated
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The spread control; each of its sheets is an APSheetView for one result.
        /// </summary>
        private APSpread fpSpread1;
        private ImageManager imageManager;
        private APToolStrip apToolStrip1;
        private ToolStripButton toolStripButtonImport;
        private ToolStripButton toolStripButtonExport;
        private ToolStripButton toolStripButtonCopy;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabelXUnit;
        private ToolStripComboBox toolStripComboBoxXUnit;
        private ToolStripLabel toolStripLabelYUnit;
        private ToolStripComboBox toolStripComboBoxYUnit;
        private ToolStripLabel toolStripLabelChannel;
        private ToolStripComboBox toolStripComboBoxChannel;
        private ToolStripLabel toolStripLabelPoints;
        private ToolStripComboBox toolStripComboBoxPoints;
        private ToolStripLabel toolStripLabelDataSet;
        private ToolStripComboBox toolStripComboBoxDataSet;
        private ToolStripDropDownButton toolStripDropDownButtonClearData;
        private ToolStripDropDownButton toolStripDropDownButtonExport;
        private ToolStripMenuItem dataToolStripMenuItem;
        private ToolStripMenuItem exportWavFilesToolStripMenuItem;
        private ToolStripTextBox toolStripTextBoxPointCount;

        /// <summary>
        /// Designer layout. The order of the AddRange call is the toolbar order that
        /// UpdateMinimumWidth sums over. The constructor later overrides some of the settings made
        /// here, such as RetainSelectionBlock.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataGridWindow));
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.fpSpread1 = new APSpread();
            this.apToolStrip1 = new APToolStrip();
            this.toolStripButtonImport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButtonExport = new System.Windows.Forms.ToolStripDropDownButton();
            this.dataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportWavFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelXUnit = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxXUnit = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabelYUnit = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxYUnit = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabelChannel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxChannel = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabelPoints = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxPoints = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripTextBoxPointCount = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabelDataSet = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxDataSet = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripDropDownButtonClearData = new System.Windows.Forms.ToolStripDropDownButton();
            this.imageManager = new DalleVex.Components.ImageManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            this.apToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpSpread1
            // 
            resources.ApplyResources(this.fpSpread1, "fpSpread1");
            this.fpSpread1.AllowUserZoom = false;
            this.fpSpread1.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Always;
            this.fpSpread1.EditModeReplace = true;
            this.fpSpread1.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.fpSpread1.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSpread1.HorizontalScrollBar.Name = "";
            this.fpSpread1.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.fpSpread1.HorizontalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex")));
            this.fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            new FarPoint.Win.Spread.NamedStyle("styleDataGrid")});
            this.fpSpread1.RetainSelectionBlock = false;
            this.fpSpread1.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Always;
            this.fpSpread1.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
            this.fpSpread1.ScrollTipPolicy = FarPoint.Win.Spread.ScrollTipPolicy.Both;
            this.fpSpread1.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.fpSpread1.TabStripInsertTab = false;
            this.fpSpread1.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.AsNeeded;
            this.fpSpread1.TabStripRatio = 0.65D;
            this.fpSpread1.TextTipPolicy = FarPoint.Win.Spread.TextTipPolicy.Floating;            
            this.fpSpread1.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSpread1.VerticalScrollBar.Name = "";
            this.fpSpread1.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.fpSpread1.VerticalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex1")));
            this.fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread1.VisualStyles = FarPoint.Win.VisualStyles.On;                        
            // 
            // imageManager
            // 
            this.imageManager.SetAPImageList(this.apToolStrip1, "ImageManager");
            // 
            // apToolStrip1
            // 
            this.apToolStrip1.CheckedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.CheckedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.ClickThrough = true;
            this.apToolStrip1.ColorMode = DalleVex.Components.APColorMode.Professional;
            this.apToolStrip1.CustomImageList = null;
            this.apToolStrip1.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonImport,
            this.toolStripButtonExport,
            this.toolStripDropDownButtonExport,
            this.toolStripButtonCopy,
            this.toolStripSeparator1,
            this.toolStripLabelXUnit,
            this.toolStripComboBoxXUnit,
            this.toolStripLabelYUnit,
            this.toolStripComboBoxYUnit,
            this.toolStripLabelChannel,
            this.toolStripComboBoxChannel,
            this.toolStripLabelPoints,
            this.toolStripComboBoxPoints,
            this.toolStripTextBoxPointCount,
            this.toolStripLabelDataSet,
            this.toolStripComboBoxDataSet,
            this.toolStripDropDownButtonClearData});
            resources.ApplyResources(this.apToolStrip1, "apToolStrip1");
            this.apToolStrip1.Name = "apToolStrip1";
            this.apToolStrip1.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            this.apToolStrip1.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            // 
            // toolStripButtonImport
            // 
            this.toolStripButtonImport.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonImport, "toolStripButtonImport");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonImport, 77);
            this.toolStripButtonImport.Name = "toolStripButtonImport";
            this.toolStripButtonImport.Click += new System.EventHandler(this.buttonItemImport_Activate);
            // 
            // toolStripButtonExport
            // 
            this.toolStripButtonExport.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonExport, "toolStripButtonExport");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonExport, 70);
            this.toolStripButtonExport.Name = "toolStripButtonExport";
            this.toolStripButtonExport.Click += new System.EventHandler(this.buttonItemExport_Activate);
            // 
            // toolStripDropDownButtonExport
            // 
            this.toolStripDropDownButtonExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dataToolStripMenuItem,
            this.exportWavFilesToolStripMenuItem});
            this.toolStripDropDownButtonExport.ForeColor = System.Drawing.Color.Black;            
            this.apToolStrip1.SetImageIndex(this.toolStripDropDownButtonExport, 70);
            resources.ApplyResources(this.toolStripDropDownButtonExport, "toolStripDropDownButtonExport");
            this.toolStripDropDownButtonExport.Name = "toolStripDropDownButtonExport";
            // 
            // dataToolStripMenuItem
            // 
            resources.ApplyResources(this.dataToolStripMenuItem, "dataToolStripMenuItem");
            this.apToolStrip1.SetImageIndex(this.dataToolStripMenuItem, 70);
            this.dataToolStripMenuItem.Name = "dataToolStripMenuItem";
            this.dataToolStripMenuItem.Click += new System.EventHandler(this.buttonItemExport_Activate);
            // 
            // exportWavFilesToolStripMenuItem
            // 
            resources.ApplyResources(this.exportWavFilesToolStripMenuItem, "exportWavFilesToolStripMenuItem");
            this.apToolStrip1.SetImageIndex(this.exportWavFilesToolStripMenuItem, 40);
            this.exportWavFilesToolStripMenuItem.Name = "exportWavFilesToolStripMenuItem";
            this.exportWavFilesToolStripMenuItem.Click += new System.EventHandler(this.ExportWavFilesToolStripMenuItem_Click);
            // 
            // toolStripButtonCopy
            // 
            this.toolStripButtonCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCopy.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonCopy, "toolStripButtonCopy");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonCopy, 17);
            this.toolStripButtonCopy.Name = "toolStripButtonCopy";
            this.toolStripButtonCopy.Click += new System.EventHandler(this.buttonItemCopy_Activate);
            // 
            // toolStripSeparator1
            // 
            this.apToolStrip1.SetImageIndex(this.toolStripSeparator1, -1);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripLabelXUnit
            // 
            this.toolStripLabelXUnit.ForeColor = System.Drawing.Color.Black;            
            this.apToolStrip1.SetImageIndex(this.toolStripLabelXUnit, -1);
            this.toolStripLabelXUnit.Name = "toolStripLabelXUnit";
            resources.ApplyResources(this.toolStripLabelXUnit, "toolStripLabelXUnit");
            // 
            // toolStripComboBoxXUnit
            // 
            this.toolStripComboBoxXUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;            
            this.apToolStrip1.SetImageIndex(this.toolStripComboBoxXUnit, -1);
            this.toolStripComboBoxXUnit.Name = "toolStripComboBoxXUnit";
            resources.ApplyResources(this.toolStripComboBoxXUnit, "toolStripComboBoxXUnit");
            this.toolStripComboBoxXUnit.SelectedIndexChanged += new System.EventHandler(this.ComboBoxXUnit_SelectedIndexChanged);
            // 
            // toolStripLabelYUnit
            // 
            this.toolStripLabelYUnit.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripLabelYUnit, -1);
            this.toolStripLabelYUnit.Name = "toolStripLabelYUnit";
            resources.ApplyResources(this.toolStripLabelYUnit, "toolStripLabelYUnit");
            // 
            // toolStripComboBoxYUnit
            // 
            this.toolStripComboBoxYUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.apToolStrip1.SetImageIndex(this.toolStripComboBoxYUnit, -1);
            this.toolStripComboBoxYUnit.Name = "toolStripComboBoxYUnit";
            resources.ApplyResources(this.toolStripComboBoxYUnit, "toolStripComboBoxYUnit");
            this.toolStripComboBoxYUnit.SelectedIndexChanged += new System.EventHandler(this.ComboBoxYUnit_SelectedIndexChanged);
            // 
            // toolStripLabelChannel
            // 
            this.toolStripLabelChannel.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripLabelChannel, -1);
            this.toolStripLabelChannel.Name = "toolStripLabelChannel";
            resources.ApplyResources(this.toolStripLabelChannel, "toolStripLabelChannel");
            // 
            // toolStripComboBoxChannel
            // 
            this.toolStripComboBoxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.apToolStrip1.SetImageIndex(this.toolStripComboBoxChannel, -1);
            this.toolStripComboBoxChannel.Name = "toolStripComboBoxChannel";
            resources.ApplyResources(this.toolStripComboBoxChannel, "toolStripComboBoxChannel");
            this.toolStripComboBoxChannel.SelectedIndexChanged += new System.EventHandler(this.ComboBoxDisplayChannel_SelectedIndexChanged);
            // 
            // toolStripLabelPoints
            // 
            this.toolStripLabelPoints.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripLabelPoints, -1);
            this.toolStripLabelPoints.Name = "toolStripLabelPoints";
            resources.ApplyResources(this.toolStripLabelPoints, "toolStripLabelPoints");
            // 
            // toolStripComboBoxPoints
            // 
            this.toolStripComboBoxPoints.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.apToolStrip1.SetImageIndex(this.toolStripComboBoxPoints, -1);
            this.toolStripComboBoxPoints.Name = "toolStripComboBoxPoints";
            resources.ApplyResources(this.toolStripComboBoxPoints, "toolStripComboBoxPoints");
            this.toolStripComboBoxPoints.SelectedIndexChanged += new System.EventHandler(this.ComboBoxNumberOfGraphPoints_SelectedIndexChanged);
            // 
            // toolStripTextBoxPointCount
            // 
            resources.ApplyResources(this.toolStripTextBoxPointCount, "toolStripTextBoxPointCount");
            this.apToolStrip1.SetImageIndex(this.toolStripTextBoxPointCount, -1);
            this.toolStripTextBoxPointCount.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.toolStripTextBoxPointCount.Name = "toolStripTextBoxPointCount";
            this.toolStripTextBoxPointCount.Leave += new System.EventHandler(this.toolStripTextBoxPointCount_Leave);
            this.toolStripTextBoxPointCount.KeyDown += new System.Windows.Forms.KeyEventHandler(toolStripTextBoxPointCount_KeyDown);
            // 
            // toolStripLabelDataSet
            // 
            this.toolStripLabelDataSet.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripLabelDataSet, -1);
            this.toolStripLabelDataSet.Name = "toolStripLabelDataSet";
            resources.ApplyResources(this.toolStripLabelDataSet, "toolStripLabelDataSet");
            // 
            // toolStripComboBoxDataSet
            // 
            this.toolStripComboBoxDataSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.apToolStrip1.SetImageIndex(this.toolStripComboBoxDataSet, -1);
            this.toolStripComboBoxDataSet.Name = "toolStripComboBoxDataSet";
            resources.ApplyResources(this.toolStripComboBoxDataSet, "toolStripComboBoxDataSet");
            this.toolStripComboBoxDataSet.SelectedIndexChanged += new System.EventHandler(this.ComboBoxAcqNum_SelectedIndexChanged);
            // 
            // toolStripDropDownButtonClearData
            // 
            this.toolStripDropDownButtonClearData.ForeColor = System.Drawing.Color.Black;            
            this.apToolStrip1.SetImageIndex(this.toolStripDropDownButtonClearData, 98);
            resources.ApplyResources(this.toolStripDropDownButtonClearData, "toolStripDropDownButtonClearData");
            this.toolStripDropDownButtonClearData.Name = "toolStripDropDownButtonClearData";
            // 
            // DataGridWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fpSpread1);
            this.Controls.Add(this.apToolStrip1);
            this.Name = "DataGridWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            this.apToolStrip1.ResumeLayout(false);
            this.apToolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Adds nothing to SpreadVScrollBar; the constructor installs an instance as the spread's
        /// vertical scroll bar.
        /// </summary>
        private class APVScrollBar : SpreadVScrollBar
        {
        }

        /// <summary>
        /// The ISheetViewParent members below forward to the form's own members.
        /// </summary>
        bool ISheetViewParent.Visible
        {
            get { return this.Visible; }
        }

        void ISheetViewParent.SuspendLayout()
        {
            SuspendLayout();
        }

        void ISheetViewParent.ResumeLayout()
        {
            ResumeLayout();
        }

        /// <summary>
        /// Returns a new Graphics for this form; as with Control.CreateGraphics, the caller owns it
        /// and disposes it.
        /// </summary>
        Graphics ISheetViewParent.CreateGraphics()
        {
            return CreateGraphics();
        }
    }
}
