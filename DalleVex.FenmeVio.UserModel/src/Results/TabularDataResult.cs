using System;
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Data;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// A result shown as a table (the TEDS read from transducers, a table that a custom processing
    /// plug-in works out): the rows and columns of the grid of its data, with the help page given
    /// by the kind of table. It exports as a table: its name, the column headings, then the rows.
    /// </summary>
    public abstract class TabularDataResult : AppendedGraphResultBase, ITabularResult
    {
        private readonly HelpContextId _helpId;

        protected TabularDataResult(ResultParameters resultParameters, DataResultConfigKind config, HelpContextId helpId)
            : base(resultParameters, config)
        {
            _helpId = helpId;
        }

        public override HelpContextId HelpId => _helpId;

        /// <summary>A table has no limit curves.</summary>
        public override GraphLimit LowerLimitInternal => null;

        public override GraphLimit UpperLimitInternal => null;

        /// <summary>The table the last run gave, or null before one.</summary>
        public override Om.Common.Data LatestReading => ResultKind.Data.Value;

        /// <summary>The table's rows from <paramref name="row"/> on (rowCount -1: to the end); empty before a run.</summary>
        public override object[,] GetGridData(int row = 0, int rowCount = -1, VerticalAxis verticalAxis = VerticalAxis.Left)
        {
            object[,] cells = (LatestReading as Om.Common.OmTableData)?.Cells ?? new object[0, 0];
            int count = rowCount < 0 ? Math.Max(0, cells.GetLength(0) - row) : Math.Min(rowCount, Math.Max(0, cells.GetLength(0) - row));
            var values = new object[count, cells.GetLength(1)];
            for (int r = 0; r < count; r++)
                for (int c = 0; c < cells.GetLength(1); c++)
                    values[r, c] = cells[row + r, c];
            return values;
        }

        /// <summary>The readings of a sequence run: the table's cells as text, row by row.</summary>
        public override SequenceResult GetSequenceResult(string errorMessage)
        {
            object[,] cells = GetGridData();
            string[] text = cells.Cast<object>().Select(c => c?.ToString() ?? string.Empty).ToArray();
            return new SequenceResult(InputIndex, ResultID, Name, text, ViewType, Measurement.SignalPathName, Measurement.Name,
                Measurement.ContextRecord.ContextType, errorMessage, PassedLimitChecks, ResultKind.UserPassed.Value);
        }

        /// <summary>The headings of the table's columns.</summary>
        public override string[] ColumnLabels => (LatestReading as Om.Common.OmTableData)?.ColumnNames;

        /// <summary>The table: a row per entry, a column per field.</summary>
        public object[,] GetData()
        {
            return InvokeServices.DoInvoke(() => GetGridData());
        }

        public int RowCount => GetData().GetLength(0);

        public int ColumnCount => GetData().GetLength(1);

        /// <summary>The text of a cell; an empty cell gives an empty text.</summary>
        public string GetValue(int row, int col)
        {
            return InvokeServices.DoInvoke(() =>
            {
                object[,] data = GetData();
                UserModelUtils.CheckRange(row, data.GetLength(0));
                UserModelUtils.CheckRange(col, data.GetLength(1));
                return data[row, col]?.ToString() ?? string.Empty;
            });
        }

        public void ExportData(string fileName)
        {
            InvokeServices.DoInvoke(() => DataExportHelper.ExportTable(fileName, Name, ColumnLabels ?? Enumerable.Empty<string>(), GetData()));
        }
    }
}
