namespace DalleVex.Om.Common
{
    /// <summary>A reading shown as a table: rows of cells under column headings (the TEDS of a transducer, a plug-in's table).</summary>
    public sealed class OmTableData : Data
    {
        public OmTableData(object[,] cells, string[] columnNames)
        {
            Cells = cells ?? new object[0, 0];
            ColumnNames = columnNames ?? new string[0];
        }

        public override DatumType DatumType
        {
            get { return DatumType.Table; }
        }

        /// <summary>A table is one reading, of no particular channel.</summary>
        public override int ChannelCount
        {
            get { return 1; }
        }

        /// <summary>The cells, by row then column.</summary>
        public object[,] Cells { get; }

        public string[] ColumnNames { get; }
    }
}
