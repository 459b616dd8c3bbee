using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// This interface provides the necessary properties and methods to export data from a graph to a file.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class XYGraphExport
    {
#region Properties
        /// <summary>
        /// Holds the export interface that every member forwards to. It is set only in the
        /// constructor.
        /// </summary>
        internal IXYGraphExport Instance { get; private set; }
#endregion

        /// <summary>
        /// Create an instance of the class that wraps an IXYGraphExport.
        /// </summary>
        internal XYGraphExport(IXYGraphExport instance)
        {
            // A null instance is not rejected here, so it fails on the first member access.
            Instance = instance;
        }

        /// <summary>
        /// Contains an array of strings for all the supported file formats. This is the value used for the FileType property.
        /// </summary>
        public string[] ExportDataSpecifications
        {
            // These are the valid values for ExportSpecification.
            get { return Instance.ExportDataSpecifications; }
        }
        /// <summary>
        /// The file format of the destination data file. This property is used when a default export specification data file is used.
        /// </summary>
        public string ExportSpecification
        {
            // This reads the default specification that the ExportData overloads use.
            get { return Instance.ExportSpecification; }
            // The value is forwarded without validation.
            set { Instance.ExportSpecification = value; }
        }
        /// <summary>
        /// Creates a default export specification.
        /// </summary>
        /// <returns>XyDataExportSpecification</returns>
        public XyDataExportSpecification CreateExportSpecification()
        {
            // Each call wraps a new default specification.
            return new XyDataExportSpecification(Instance.CreateExportSpecification());
        }
        /// <summary>
        /// Saves the results displayed in the XY graph to a text file.
        /// </summary>
        /// <param name="fileName">The file to save the data to.</param>
        /// <param name="xUnit">The unit to get the X data with. Specify an empty string to get the current unit.</param>
        /// <param name="yUnit">The unit to get the Y data with. Specify an empty string to get the current unit.</param>
        public void ExportData(string fileName, string xUnit, string yUnit)
        {
            // This overload exports the current data, with an empty unit string keeping the
            // current unit.
            Instance.ExportData(fileName, xUnit, yUnit);
        }
        /// <summary>
        /// Saves the results displayed in the XY graph to a text file.
        /// </summary>
        /// <param name="fileName">The file to save the data to.</param>
        /// <param name="xUnit">The unit to get the X data with. Specify an empty string to get the current unit.</param>
        /// <param name="yUnit">The unit to get the Y data with. Specify an empty string to get the current unit.</param>
        /// <param name="dataType">The DataType. Use DataType.Data to get data of a result or DataType.Setting to get data of a function.</param>
        /// <param name="dataIndex">The AcquisitionIndex when using DataType.Data or a zero-based index to each of the functions when using DataType.Setting.</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            // dataIndex is an acquisition index for Data and a zero-based function index for
            // Setting.
            Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        /// <summary>
        /// Saves the results displayed in the XY graph to a text file.
        /// </summary>
        /// <param name="fileName">The file to save the data to.</param>
        /// <param name="xUnit">The unit to get the X data with. Specify an empty string to get the current unit.</param>
        /// <param name="yUnit">The unit to get the Y data with. Specify an empty string to get the current unit.</param>
        /// <param name="dataType">The DataType. Use DataType.Data to get data of a result or DataType.Setting to get data of a function.</param>
        /// <param name="dataIndex">The AcquisitionIndex when using DataType.Data or a zero-based index to each of the functions when using DataType.Setting.</param>
        /// <param name="axis">Indicates whether to get data from the right axis or the left axis (VerticalAxisType.Right, VerticalAxisType.Left, or VerticalAxisType.Both).</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // The axis argument picks which vertical axis's data is written.
            Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Saves the results displayed in the XY graph to a text file.
        /// </summary>
        /// <param name="fileName">The file to save the data to.</param>
        /// <param name="xUnit">The unit to get the X data with. Specify an empty string to get the current unit.</param>
        /// <param name="yUnit">The unit to get the Y data with. Specify an empty string to get the current unit.</param>
        /// <param name="dataType">The DataType. Use DataType.Data to get data of a result or DataType.Setting to get data of a function.</param>
        /// <param name="dataIndex">The AcquisitionIndex when using DataType.Data or a zero-based index to each of the functions when using DataType.Setting.</param>
        /// <param name="axis">Indicates whether to get data from the right axis or the left axis (VerticalAxisType.Right, VerticalAxisType.Left, or VerticalAxisType.Both).</param>
        /// <param name="append">Indicates that the new data should be appended to an existing file, as opposed to replacing.</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            // When append is false, an existing file is replaced. When it is true, the new data is
            // added to that file.
            Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }
        /// <summary>
        /// Provides a method to load in export specifications from ap2 files.<para/>
        /// If the export specification is already loaded, use the replaceIfExists to specify what to do in this situation.
        /// If false, then the specification is returned but not updated if it already exists.
        /// If true, then the specification is returned and updated if it already exists.
        /// If the specification does not already exist, the parameter is ignored.
        /// </summary>
        /// <param name="fileName">The path to the ap2 file to be loaded.</param>
        /// <param name="replaceIfExists">Specifies whether to update the specification if it is already loaded with the same id as specified in the ap2 file.</param>
        /// <returns>Returns a XyDataExportSpecification.</returns>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            // replaceIfExists matters only when a specification with the same id is already
            // loaded.
            return new XyDataExportSpecification(Instance.LoadExportSpecification(fileName, replaceIfExists));
        }
        /// <summary>
        /// Saves the results displayed in the XY graph to a text file using the ExportSpecification object.
        /// </summary>
        /// <param name="fileName">The file to save the data to.</param>
        /// <param name="exportSpecification">The export specification file name. This can be null or empty to use the default specification.</param>
        public void ExportData(string fileName, string exportSpecification)
        {
            // A null or empty specification name makes the export use the default specification.
            Instance.ExportData(fileName, exportSpecification);
        }
    }
}
