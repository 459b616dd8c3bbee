using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core.Services;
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
            InvokeServices.DoInvoke(() =>
            {
                object[,] data = GetData();
                var text = new string[data.GetLength(0), data.GetLength(1)];
                for (int r = 0; r < text.GetLength(0); r++)
                    for (int c = 0; c < text.GetLength(1); c++)
                        text[r, c] = data[r, c]?.ToString() ?? string.Empty;
                using (var spread = new FakeSpreadsheet())
                {
                    spread.Sheets.Add(DataExportHelper.PopulateSheet(Name, ColumnLabels ?? Enumerable.Empty<string>(), text));
                    DataExportHelper.ExportSpreadsheet(spread, fileName, false, false, null);
                }
            });
        }
    }
}
