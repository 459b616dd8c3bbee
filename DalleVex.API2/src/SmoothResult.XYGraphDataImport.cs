/*
 * Sends XY data import through the instance, cast to IXYGraphDataImport, from a file or from an
 * XYImportData object.
 */
namespace DalleVex.API
{
	public sealed partial class SmoothResult
	{
		public XYImportData CreateImportDataObject(string xUnit, string yUnit) => new XYImportData(((IXYGraphDataImport)this.Instance).CreateImportDataObject(xUnit, yUnit));
		/// <summary>
		/// Unwraps importData.Instance, so a null importData throws NullReferenceException before
		/// anything is forwarded.
		/// </summary>
		public void ImportData(XYImportData importData) => ((IXYGraphDataImport)this.Instance).ImportData(importData.Instance);
		public void ImportData(string fileName, VerticalAxis axis) => ((IXYGraphDataImport)this.Instance).ImportData(fileName, axis);
	}
}
