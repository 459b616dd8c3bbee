namespace DalleVex.API
{
    /// <summary>
    /// This interface provides access to a table of strings presented in the application.
    /// </summary>
    public interface ITabularResult : IGraph
    {
        /// <summary>
        /// A value representing the number of rows present in the graph in the application.
        /// </summary>
        int RowCount { get; }

        /// <summary>
        /// A value representing the number of columns present in the graph in the application.
        /// </summary>
        int ColumnCount { get; }

        /// <summary>
        /// Returns the value present in the graph at the specified row and column.
        /// </summary>
        /// <param name="row">The zero-based row index where a value is located.</param>
        /// <param name="col">The zero-based column index where a value is located.</param>
        /// <returns></returns>
        string GetValue(int row, int col);

        /// <summary>
        /// Writes the data in the specified graph out to a file.
        /// </summary>
        /// <param name="fileName">The file to save the text to.</param>
        void ExportData(string fileName);
    }
}
