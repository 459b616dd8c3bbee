/*
 * Binds a FarPoint SheetView to one ResultBase and keeps the grid in step with it. Initialize
 * records the result, its primary result and its X and left axis models, subscribes to their
 * change events and applies the shared centred text style; Dispose removes the same subscriptions.
 * Events route to overridable hooks: data changes call UpdateValues, column or channel list
 * changes call InitializeColumns, and unit changes call OnXUnitChanged or OnYUnitChanged.
 * SetParent must be called before row header sizing or IsVisible can report true, and SetActive
 * decides whether a refresh runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DalleVex.Common.Controls;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.GraphModel;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common;
using DalleVex.Om.Common;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace DalleVex.FenmeVio.Controls
{
    internal abstract class APSheetView : SheetView
    {
        /// <summary>
        /// This tag represents a blocker which is used to preven the grid from refreshing when it shouldn't (during limit editor load, for example)
        /// </summary>
        protected const string BLOCKER_KEY = "LimitEditorLoadGrid";

        /// <summary>
        /// Shared by every sheet instance and built once in the static constructor, as are the
        /// appearance and the two header renderers below.
        /// </summary>
        internal static readonly TextCellType TextCellType;
        protected static readonly Appearance appearance;
        /// <summary>
        /// Per-instance style applied to the sheet in Initialize; cleared to null on Dispose.
        /// </summary>
        protected StyleInfo spreadStyle;
        /// <summary>
        /// Guards Dispose so the event unsubscription runs at most once.
        /// </summary>
        private bool disposed;
        protected ISheetViewParent parent;
        private static readonly RowHeaderRenderer rowHeaderRenderer;
        private static readonly ColumnHeaderRenderer colHeaderRenderer;

        internal abstract void UpdateColumnWidths();

        protected internal abstract void UpdateValues();

        public bool IsActive { get; private set; }
        
        public ResultBase Result { get; private set; }

        public AxisModel YAxisModel { get; protected set; }

        public AxisModel XAxisModel { get; protected set;  }

        public ResultBase PrimaryResult { get; private set; }

        protected APSheetView()
        {
            spreadStyle = new StyleInfo { CellType = TextCellType };
            spreadStyle.SetAppearance(appearance);
            ReferenceStyle = ReferenceStyle.A1;

            // Only the alternating row style at index 1 gets the info background, so the rows it
            // covers alternate with the default colour.
            AlternatingRows[1].BackColor = SystemColors.Info;

            // Automatic formula calculation and note updates are switched off; values are pushed
            // in by UpdateValues.
            AutoCalculation = false;
            AutoUpdateNotes = false;

            AutoGenerateColumns = false;
            // Header renderers have word wrap off, so long channel or row labels stay on one line.
            ColumnHeader.DefaultStyle.Renderer = colHeaderRenderer;
            RowHeader.DefaultStyle.Renderer = rowHeaderRenderer;
        }

        static APSheetView()
        {
            TextCellType = new TextCellType();

            appearance = new Appearance
            {
                HorizontalAlignment = CellHorizontalAlignment.Center,
                VerticalAlignment = CellVerticalAlignment.Center
            };

            rowHeaderRenderer = new RowHeaderRenderer { WordWrap = false };
            colHeaderRenderer = new ColumnHeaderRenderer { WordWrap = false };
        }

        public virtual void Initialize(ResultBase baseResult)
        {
            // A secondary result is mapped to its primary so PrimaryResult always points at a
            // primary result, while Result keeps the one passed in.
            PrimaryResult = baseResult.IsSecondary ? baseResult.GetPrimary() : baseResult;
            Result = baseResult;
            XAxisModel = Result.XAxisModel;
            YAxisModel = Result.LeftAxisModel;
            // Axis models may be null, so they are only subscribed when present; Dispose checks
            // the same conditions before unsubscribing.
            if(XAxisModel != null) {XAxisModel.DisplayUnitChanged += XUnitChanged;}
            if (YAxisModel != null) {YAxisModel.DisplayUnitChanged += YUnitChanged;}
            Result.NameChanged += ResultOnNameChanged;
            Result.DataValueChanged += DataValueChanged;
            Result.DataColumnsChanged += ResultOnDataColumnsChanged;
            Result.DisplayChannelChanged += ResultOnDisplayChannelChanged;
            // A rename of the left axis also refreshes the sheet name, since the name is read from
            // Result.SheetName.
            if (Result.LeftAxisModel != null) {Result.LeftAxisModel.AxisNameChanged += ResultOnNameChanged;}

            SetStyleInfo(-1, -1, spreadStyle);
            SheetName = baseResult.SheetName;
            Result.GraphChannelsChanged += OnGraphChannelsListChanged;
        }

        /// <summary>
        /// Serves both the result's NameChanged and the left axis AxisNameChanged events.
        /// </summary>
        private void ResultOnNameChanged(object sender, EventArgs eventArgs)
        {
            SheetName = Result.SheetName;
        }

        private void DataValueChanged(object sender, EventArgs eventArgs)
        {
            UpdateValues();
        }

        private void ResultOnDataColumnsChanged(object sender, EventArgs eventArgs)
        {
            InitializeColumns();
        }

        private void ResultOnDisplayChannelChanged(object sender, EventArgs eventArgs)
        {
            // Mirrors the result's display channel as an int for the grid.
            DisplayChannel = (int) Result.DisplayChannel;
        }

        internal void OnGraphChannelsListChanged(object sender, EventArgs eventArgs)
        {
            InitializeColumns();
        }

        public abstract void InitializeColumns();

        public void SetParent(ISheetViewParent parentForm)
        {
            parent = parentForm;
        }

        internal void SetRowHeaderWidth()
        {
            // Without a parent there is no graphics context or font to measure with, so the width
            // is left unchanged.
            if (parent == null)
                return;

            using (var g = parent.CreateGraphics())
            {
                // Width fits the row count text plus two wide characters and one font size of
                // padding; for 1500 rows it measures "1500WW" in the parent font.
                RowHeader.Columns[0].Width = g.MeasureString(this.RowCount + "WW", parent.Font).Width + parent.Font.Size;
            }
        }

        public virtual void CopyToClipboard(bool updateSelectionOnly = false)
        {
            // A null selection means nothing is selected; the whole sheet is then selected only
            // for the copy and deselected afterwards, so the user's empty selection is restored.
            var currentSelection = GetSelection(0);

            if (currentSelection == null)
            {
                AddSelection(0, 0, Rows.Count, Columns.Count);
            }

            if (!updateSelectionOnly)
            {
                ClipboardCopy();
            }

            if (currentSelection == null)
            {
                RemoveSelection(0, 0, Rows.Count, Columns.Count);
            }
        }

        public virtual void SetName(string name)
        {
            SheetName = name;
        }

        /// <summary>
        /// True only when a parent is set, that parent and this sheet are visible, and
        /// SetActive(true) was called.
        /// </summary>
        public bool IsVisible { get { return parent != null && parent.Visible && Visible && IsActive; } }

        /// <summary>
        /// Returns the text of the longest cell between topRow and bottomRow inclusive across all
        /// columns, clamping bottomRow to the last row; the first of equal-length texts wins, and
        /// an empty range returns an empty string.
        /// </summary>
        protected string GetLongestCellText(int topRow, int bottomRow)
        {
            var longestCellText = string.Empty;

            // For 10 rows and bottomRow 50, lastRow becomes 10, so rows up to index 9 are scanned.
            var lastRow = Math.Min(bottomRow, RowCount - 1) + 1;
            for (var i = topRow; i < lastRow; ++i)
                for (var j = 0; j < ColumnCount; ++j)
                    if (longestCellText.Length < Cells[i, j].Text.Length)
                        longestCellText = Cells[i, j].Text;

            return longestCellText;
        }

        internal virtual bool CanImportData 

        {
            get { return false; }
        }

        /// <summary>
        /// Unhooks every handler added in Initialize so the result and axis models no longer call
        /// into a disposed sheet; base.Dispose still runs on every call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                parent = null;
                if (XAxisModel != null) {XAxisModel.DisplayUnitChanged -= XUnitChanged;}
                XAxisModel = null;
                if (YAxisModel != null) {YAxisModel.DisplayUnitChanged -= YUnitChanged;}
                YAxisModel = null;
                spreadStyle = null;
                if (Result != null)
                {
                    Result.NameChanged -= ResultOnNameChanged;
                    Result.DataValueChanged -= DataValueChanged;
                    Result.GraphChannelsChanged -= OnGraphChannelsListChanged;
                    Result.DataColumnsChanged -= ResultOnDataColumnsChanged;
                    Result.DisplayChannelChanged -= ResultOnDisplayChannelChanged;
                    if (Result.LeftAxisModel != null) {Result.LeftAxisModel.AxisNameChanged -= ResultOnNameChanged;}
                }
                Result = null;
                disposed = true;
            }
            base.Dispose(disposing);
        }

        private void YUnitChanged(object sender, EventArgs eventArgs)
        {
            OnYUnitChanged();
        }

        protected virtual void OnYUnitChanged()
        {   
        }

        private void XUnitChanged(object sender, EventArgs eventArgs)
        {
            OnXUnitChanged();
        }

        protected virtual void OnXUnitChanged()
        {
            
        }

        /// <summary>
        /// Gives the rows to act on: with no selection it uses the active cell as a single row, or
        /// row -1 and count 0 if none; a selection with RowCount -1 (whole columns) becomes rows 0
        /// through defaultRowCount; otherwise the selection's own rows.
        /// </summary>
        public static void ProcessSelection(SheetView sheet, int defaultRowCount, out int row, out int rowCount)
        {
            CellRange currentSelection = sheet.GetSelection(0);

            if (currentSelection == null)
            {
                Cell activeCell = sheet.ActiveCell;
                
                if (activeCell == null)
                {
                    row = -1;
                    rowCount = 0;
                    return;
                }
                
                row = activeCell.Row.Index;
                rowCount = 1;
                return;
            }

            if (currentSelection.RowCount == -1)
            {
                rowCount = defaultRowCount;
                row = 0;
                return;
            }
            row = currentSelection.Row;
            rowCount = currentSelection.RowCount;
            return;
        }

        public virtual int? TopRow { get { return null; } }

        public int DisplayChannel { get; set; }

        protected IEnumerable<GraphChannel> ActiveGraphChannels
        {
            get
            {
                // Channels come from the primary result, told whether this sheet shows the
                // secondary result.
                return Result.GetPrimary().ActiveGraphChannelsForGrid(Result.IsSecondary);
            }
        }

        public void SetActive(bool active)
        {
            IsActive = active;

            // Only activation triggers a refresh; deactivating leaves the current cell values in
            // place.
            if(active) UpdateValues();
        }

        public virtual int UpdateViewPort(int topRow, int bottomRow)
        {
            // Base sheets do not adjust the viewport and return the requested top row.
            return topRow;
        }
    }
}
