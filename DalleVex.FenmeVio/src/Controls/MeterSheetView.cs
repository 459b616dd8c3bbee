using System.Diagnostics.CodeAnalysis;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.Results;
using static DalleVex.Common.Controls.APSpread;
using DalleVex.Core;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary> Spread object for <see cref="MeterResult"/>. This is basically a 2 column spreadsheet with the
    /// first column being the channel label.</summary>
    [FilterCandidate(ElementWrapperUserModel.MeterResultsDisplayType, TelviRixOperatingMode.FenmeVio_AllModes)]
    internal class MeterSheetView : APSheetView
    {
        /// <summary>Channel label of the MeterSheetView.</summary>
        private CellTypeChannelLabel _channelLabelCellType;

        /// <summary>MeterResult to update the data with.</summary>
        private MeterResult _meterResult;

        /// <summary>Default Constructor. Use for Single Data, and DiffD Meters</summary>
        public MeterSheetView()
        {
            // One label column plus at least one reading column; UpdateColumnNames adds more when
            // the result has several readings.
            ColumnCount = 2;
            Columns[0].CellType = TextCellType;
            Columns[0].Label = string.Format(ResourceService.GetString(ResourceString.ReadingColumn), "");
            for (int i = 0; i < ColumnCount; i++)
            {
                Columns[i].Locked = true;
                Columns[i].Resizable = true;
            }

            // Replaces the text cell type set above with a channel label cell type, which is
            // disposed with the sheet.
            _channelLabelCellType = new CellTypeChannelLabel(false);
            Columns[0].CellType = _channelLabelCellType;
        }

        /// <summary>Initialize the MeterSheetView to the <see cref="MeterResult"/>.</summary>
        /// <param name="baseResult">The base result on which this sheet is presenting data.</param>
        public override void Initialize(ResultBase baseResult)
        {
            base.Initialize(baseResult);

            // Kept so updates can read meter data without recasting; this throws if the result is
            // not a MeterResult.
            _meterResult = (MeterResult)baseResult;

            // Column names come first so the width calculation sees the final header labels.
            UpdateColumnNames();
            InitializeRows();
            UpdateColumnWidths();
        }

        /// <summary> Disposes resources.</summary>
        /// <param name="disposing">Indicates whether to dispose manage resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Column cell types are reset before the shared label cell type is disposed, so no
            // column still refers to it.
            for (int i = 0; i < Columns.Count; i++)
            {
                Columns[i].ResetCellType();
            }
            _channelLabelCellType?.Dispose();
            _channelLabelCellType = null;
            _meterResult = null;
            base.Dispose(disposing);
        }

        /// <summary>Updates the ElementNames attached to the headers on each column.</summary>
        private void UpdateColumnNames()
        {
            // Column 0 is the channel label, so reading names start at column 1.
            var columnIndex = 1;
            // we get some IEnumerable here...a string[] for meters, or a string[3] for DigitalErrorResult
            foreach (string name in _meterResult.ReadingColumnNames)
            {
                // Grows the sheet by one column whenever the result has more reading names than
                // there are columns.
                if (columnIndex >= ColumnCount)
                    ColumnCount++;
                Columns[columnIndex++].Label = name;
            }
        }

        /// <summary>Sets the data from the result onto the spread model.</summary>
        protected internal override void UpdateValues()
        {
            if (!IsActive)
                return;
            var gridData = _meterResult.GetGridData();

            // If this is a power meter, the number if rows (same as ColumnCount and RowCount) depends on how
            // our meter channels are divided up onto analyzer channels. So, we have to check to make sure it is correct.
            if (RowCount != gridData.GetUpperBound(0) + 1)
            {
                InitializeRows();
            }

            SetArray(0, 0, gridData);
            UpdateColumnWidths();
            // Runs after the values are written so the colors apply to the current readings.
            UpdateLimitFailures();
        }

        /// <summary>Initializes the rows; the columns are set up in Initialize.</summary>
        public override void InitializeColumns()
        {
            //This is taken care of in Initialize.
            InitializeRows();
        }

        /// <summary>Formats the <paramref name="meterValues"/> with the given <paramref name="unit"/>.</summary>
        /// <param name="meterValues"> Values to be formatted.</param>
        /// <param name="unit">Unit used in the formatting.</param>
        /// <returns>Formatted values.</returns>
        protected virtual string[] FormatMeterReadingValues(MeterValues meterValues, string unit)
        {
            return meterValues.GetTextWithoutUnit(unit);
        }

        /// <summary> Updates the background foreground colors on the cells to paint the cell
        /// red if it is not between the results upper meter and lower meter.</summary>
        public void UpdateLimitFailures()
        {
            if (!IsActive)
                return;
            var passedLowerLimit = _meterResult.PassedLowerLimitOnChannels();
            var passedUpperLimit = _meterResult.PassedUpperLimitOnChannels();

            List<GraphChannel> currChList = ActiveGraphChannels.ToList();
            if (RowCount != currChList.Count)
            {
                InitializeRows();
            }

            for (int row = 0; row < currChList.Count; row++)
            {
                var graphChannel = currChList[row];
                int channel = graphChannel.Channel;
                for (int j = 1; j < ColumnCount; j++)
                {
                    // A channel past the end of either pass array counts as passing that limit, so
                    // a short array never marks a cell red.
                    bool loFail = channel < passedLowerLimit.Length && !passedLowerLimit[channel];
                    bool hiFail = channel < passedUpperLimit.Length && !passedUpperLimit[channel];
                    if (loFail || hiFail)
                    {
                        // The row index is the position in the active channel list, matching the
                        // row order from InitializeRows.
                        Cells[row, j].BackColor = Color.DarkRed;
                        Cells[row, j].ForeColor = Color.White;
                    }
                    else
                    {
                        // Failed colors are reset explicitly because cell colors stay set between
                        // updates.
                        Cells[row, j].BackColor = Color.Empty;
                        Cells[row, j].ForeColor = SystemColors.WindowText;
                    }
                }
            }
        }

        /// <summary> Size the columns to fit its contents</summary>
        internal override void UpdateColumnWidths()
        {
            // The extra 16 leaves room for the channel label drawing beside the text.
            Columns[0].Width = GetPreferredColumnWidth(0, false) + 16f; //16f is to accommodate the channel label
            float width = 0;

            // If the active row is null no need for firther computation
            if (ActiveRow != null)
            {
                for (int channel = 1; channel < ColumnCount; channel++)
                {
                    width = Math.Max(width, GetPreferredColumnWidth(channel, false));
                }
            }
            // All reading columns share one width, 10% wider than the widest content; e.g. widest
            // 100 gives 110 for each.
            width = width * 1.1f;

            for (int channel = 1; channel < ColumnCount; channel++)
            {
                Columns[channel].Width = width;
            }
        }

        /// <summary> Set the rows for this spread sheet</summary>
        protected void InitializeRows()
        {
            List<GraphChannel> currChList = ActiveGraphChannels.ToList();
            // One row per active channel; column 0 of row i holds the channel object so the label
            // cell type can draw it.
            Rows.Count = currChList.Count;

            RowHeader.Visible = false;
            for (int i = 0; i < RowCount; i++)
            {
                Cells[i, 0].Value = currChList[i];
            }
        }

        /// <summary> Set the columnNames</summary>
        /// <param name="name">ElementName for the spreadsheet.</param>
        public override void SetName(string name)
        {
            base.SetName(name);
            // Setting a name rebuilds the headers, so column labels follow the current reading
            // names.
            UpdateColumnNames();
        }
    }
}
