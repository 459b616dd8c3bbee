namespace DalleVex.API {
  /// <summary>
  /// Provides access to imports xy data.
  /// </summary>
  public interface IXYGraphDataImport {
    /// <summary>
    /// Create an <see cref="IXYImportData" /> object that can be used to import graph data to a graph.
    /// </summary>
    /// <param name="xUnit">The unit of the x values provided by the data.</param>
    /// <param name="yUnit">The unit of the y values provided by the data.</param>
    IXYImportData CreateImportDataObject(string xUnit, string yUnit);

    /// <summary>
    /// Import graph data from an <see cref="IXYImportData"/> object.
    /// </summary>
    /// <param name="importData">The import data.</param>
    void ImportData(IXYImportData importData);

    /// <summary>
    /// Import graph data from a CSV file.
    /// </summary>
    /// <param name="fileName">The name of the file.</param>
    /// <param name="axis">The axis to import the graph data from.</param>
    void ImportData(string fileName, VerticalAxis axis = VerticalAxis.Left);
  }
}
