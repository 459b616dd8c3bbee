using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Results;
using static DalleVex.Common.Controls.APSpread;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>Spread object used for the <see cref="DalleVex.FenmeVio.UserModel.Results.HarmonicResult"/>.</summary>
    [FilterCandidate(ElementWrapperUserModel.HarmonicResultsDisplayType, TelviRixOperatingMode.FenmeVio_AllModes)]
    internal class DistortSheetView : XYSheetView
    {
        /// <summary> The analogous range on this view</summary>
        protected override CellRange CurrentViewRange => new CellRange(0, 0, RowCount, ColumnCount);

        /// <summary>Initializes the specified results for this view.</summary>
        /// <param name="baseResult">Result assigned to this view.</param>
        public override void Initialize(ResultBase baseResult)
        {
            base.Initialize(baseResult);
            // Each channel owns two columns, X at 2*channel and Y right after it, so the selection
            // spans all rows (-1) of those two columns.
            Models.Selection.SetSelection(-1, ((int)(Result.DisplayChannel) * 2), -1, 2);
            // Unsubscribed in Dispose; otherwise the result would keep this view alive and call it
            // after disposal.
            Result.DisplayChannelChanged += DisplayChannelChanged;
        }

        /// <summary>Harmonics result associated with this view.</summary>
        public new HarmonicResult Result => (HarmonicResult)base.Result;

        /// <summary> Disposes resources.</summary>
        /// <param name="disposing">Indicates whether to dispose manage resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Header cell types are reset before base disposal so the header no longer refers to
            // shared cell type instances when they are released.
            for (int i = 0; i < ColumnHeader.Columns.Count; i++)
            {
                ColumnHeader.Cells[0, i].ResetCellType();
            }
            if (Result != null)
            {
                Result.DisplayChannelChanged -= DisplayChannelChanged;
            }
            base.Dispose(disposing);
        }

        /// <summary>Changes the selection to The DisplayChannel on this spreadsheets Result.</summary>
        /// <param name="sender">Caller of this function.</param>
        /// <param name="eventArgs">Empty(null) event argument.</param>
        // ReSharper disable once UnusedParameter.Local
        private void DisplayChannelChanged(object sender, EventArgs eventArgs)
        {
            // Same column mapping as in Initialize: channel N selects columns 2N and 2N+1 on every
            // row.
            Models.Selection.SetSelection(-1, (int)Result.DisplayChannel * 2, -1, 2);
        }

        /// <summary> Fills top left cell of the column header with CellTypeChannelLabel populated with GraphChannel</summary>
        protected override void InitializeFirstColumnHeaderRow()
        {
            int position = 0;
            foreach (GraphChannel graphChannel in ActiveGraphChannels)
            {
                // The label sits over the X column of the channel and spans its Y column too, e.g.
                // the third active channel starts at column 4 and covers 4 and 5.
                Cell cell = ColumnHeader.Cells.Get(0, position * 2);
                position++;
                cell.ColumnSpan = 2;
                cell.CellType = GetChannelCellType();
                cell.Value = graphChannel;
                cell.ForeColor = graphChannel.Color;
                cell.Tag = graphChannel;
            }
        }

        /// <summary>
        /// Update this view when any of the OmDatas on the result have changed.
        /// Intialize the columns if necessary
        /// Update the table data
        /// </summary>
        protected internal override void UpdateValues()
        {
            if (!IsActive)
                return;
            // Row and column counts come from the upper bounds of the grid array, so an empty
            // array yields zero rows.
            var data = Result.GetGridData(0);
            RowCount = (int)data.GetUpperBound(0) + 1;
            var numcols = (int)data.GetUpperBound(1) + 1;
            // Columns are rebuilt only when the width changed, which avoids redoing header cells
            // on every data update.
            if (ColumnCount != numcols)
                InitializeColumns();
            SetArray(0, 0, data);
            // Widths are measured from cell contents, so they are only recomputed when there is at
            // least one row.
            if(RowCount > 0)
                UpdateColumnWidths();

        }


        /// <summary> Initializes the columns with GraphChannels from the DistortSheetView</summary>
        public override void InitializeColumns()
        {
            var currChList = ActiveGraphChannels.ToList();
            // With two columns per channel a matching count means the layout is already right and
            // only the channel labels need refreshing.
            if (ColumnCount == currChList.Count * 2)
            {
                // If the columns are already initialized and the number of channels set correctly,
                // Then we only need to update the columns with the correct naming scheme.
                InitializeFirstColumnHeaderRow();
                return;
            }

            // Without active channels there is nothing to label, so both the data columns and the
            // header rows are removed.
            if (currChList.Count == 0)
            {
                ColumnCount = 0;
                ColumnHeader.RowCount = 0;
                return;
            }

            // twice as many columns channels to account for x and y values.
            ColumnCount = currChList.Count * 2;
            // Header row 0 holds the spanning channel label, row 1 the "X"/"Y" captions.
            ColumnHeader.RowCount = 2;

            // the data consists of text
            Columns[0].CellType = TextCellType;

            // Labels must be placed first because each column copies its fore color from the label
            // cell in header row 0.
            InitializeFirstColumnHeaderRow();
            for (int i = 0; i < ColumnCount; i++)
            {
                Cell chCell = ColumnHeader.Cells.Get(0, i);
                ColumnHeader.Cells.Get(1, i).Value = "X";
                Columns[i].Locked = true;
                Columns[i].Resizable = true;
                Columns[i].ForeColor = chCell.ForeColor;

                // Advances to the Y column of the same channel; together with the loop increment
                // the loop moves by two columns per channel.
                i++;

                ColumnHeader.Cells.Get(1, i).Value = "Y";
                Columns[i].Locked = true;
                Columns[i].Resizable = true;
                Columns[i].ForeColor = chCell.ForeColor;
            }
        }
    }
}
