namespace DalleVex.API {
  /// <summary>
  /// Provides access to export xy data.
  /// </summary>
  public interface IXYGraphExport {
    /// <summary>
    /// Create an Xy data export specification object that can be used to save a graph's data to projects or files in multiple formats.
    /// </summary>
    IXyDataExportSpecification CreateExportSpecification();

    /// <summary>
    /// Exports the graph data of all input channels and acquisition to a CSV file which has the same format as if the export command had been used in the screen's (<see cref="IDockableWindow.GraphIndex"/>) File menu.
    /// </summary>
    /// <param name="fileName">The name of the file.</param>
    /// <param name="xUnit">The unit for the X values.</param>
    /// <param name="yUnit">The unit for the Y values.</param>
    void ExportData(string fileName, string xUnit, string yUnit);

    /// <summary>
    /// Exports the graph data of an input channel and acquisition from an instrument to a CSV file which has the same format as if the export command had been used in the screen's (<see cref="IDockableWindow.GraphIndex"/>) File menu.
    /// </summary>
    /// <param name="fileName">The name of the file.</param>
    /// <param name="xUnit">The unit for the X values.</param>
    /// <param name="yUnit">The unit for the Y values.</param>
    /// <param name="dataType">Specify whether the index is a graph or capture index.</param>
    void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex);

    /// <summary>
    /// Exports the graph data of an input channel and acquisition from an instrument to a CSV file which has the same format as if the export command had been used in the screen's (<see cref="IDockableWindow.GraphIndex"/>) File menu.
    /// </summary>
    /// <param name="fileName">The name of the file.</param>
    /// <param name="xUnit">The unit for the X values.</param>
    /// <param name="yUnit">The unit for the Y values.</param>
    /// <param name="dataType">Specify whether the index is a graph or capture index.</param>
    /// <param name="axis">Specify whether to export data from the Left or Right axis. Use <see cref="IBaseXYGraph.HasRightAxisData"/> to determine which system has data.</param>
    void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis);

    /// <summary>
    /// Exports the graph data of an input channel and acquisition from an instrument to a CSV file which has the same format as if the export command had been used in the screen's (<see cref="IDockableWindow.GraphIndex"/>) File menu.
    /// </summary>
    /// <param name="fileName">The name of the file.</param>
    /// <param name="xUnit">The unit for the X values.</param>
    /// <param name="yUnit">The unit for the Y values.</param>
    /// <param name="dataType">Specify whether the index is a graph or capture index.</param>
    /// <param name="axis">Specify whether to export data from the Left or Right axis. Use <see cref="IBaseXYGraph.HasRightAxisData"/> to determine which system has data.</param>
    /// <param name="append">When <b>true</b>, the data will be exported to the end of the file if it already exists.</param>
    void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append);

    /// <summary>
    /// Gets an array of xy data export specifications in the current project.
    /// </summary>
    string[] ExportDataSpecifications { get; }

    /// <summary>
    /// The name of the export specification to use for exports.
    /// </summary>
    string ExportSpecification { get; set; }

    /// <summary>
    /// Creates and returns an <see cref="IXyDataExportSpecification"/> object from the specified export specification file (export specifications are available in the Load dialog and from the xy graph menu).
    /// </summary>
    /// <param name="fileName">The name of the file to load.</param>
    /// <param name="replaceIfExists">When an export specification with the same name exists, this argument specifies if that specification should be replaced or to add the specification with a unique name.</param>
    IXyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists);

    /// <summary>
    /// Exports the snap shot (left axis) of XY data using the provided export specification stored in the passed file.
    /// </summary>
    /// <param name="fileName">Name of the local file to export to.</param>
    /// <param name="exportSpecification">XY export specification file.</param>
    void ExportData(string fileName, string exportSpecification);
  }
}
