/*
 * Passes XY export members to the instance, cast to IXYGraphExport: available specification names,
 * the current specification, creating or loading a specification object, and exporting to a file.
 * The ExportData overloads add source data type and index, then axis, then the append flag.
 * Specification objects come back wrapped in a new XyDataExportSpecification on every call.
 */
namespace DalleVex.API
{
	public sealed partial class SmoothResult
	{
		public string[] ExportDataSpecifications => ((IXYGraphExport)this.Instance).ExportDataSpecifications;
		/// <summary>
		/// The setter writes the specification string straight to the inner object.
		/// </summary>
		public string ExportSpecification { get => ((IXYGraphExport)this.Instance).ExportSpecification; set => ((IXYGraphExport)this.Instance).ExportSpecification = value; }
		public XyDataExportSpecification CreateExportSpecification() => new XyDataExportSpecification(((IXYGraphExport)this.Instance).CreateExportSpecification());
		/// <summary>
		/// A call with three strings resolves here, taking x and y units. A call with two strings
		/// resolves to the specification-name overload further down.
		/// </summary>
		public void ExportData(string fileName, string xUnit, string yUnit) => ((IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit);
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex) => ((IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex);
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis) => ((IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis);
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) => ((IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis, append);
		/// <summary>
		/// Forwards replaceIfExists untouched and wraps the returned specification.
		/// </summary>
		public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists) => new XyDataExportSpecification(((IXYGraphExport)this.Instance).LoadExportSpecification(fileName, replaceIfExists));
		public void ExportData(string fileName, string exportSpecification) => ((IXYGraphExport)this.Instance).ExportData(fileName, exportSpecification);
	}
}
