/*
 * Passes the general graph members to the wrapped instance, cast to IGraph: visibility, title,
 * result, input, derived-result types, timestamp, message, showing, saving images and reports,
 * clipboard copy and zoom reset. Members that return API objects wrap the inner return value in a
 * new wrapper on every access, so two reads give two distinct wrapper objects. Value-typed and
 * array members are returned just as the inner instance gives them.
 */
namespace DalleVex.API
{
	public sealed partial class SmoothResult
	{
		public bool IsVisible => ((IGraph)this.Instance).IsVisible;
		public GraphTitle Title => new GraphTitle(((IGraph)this.Instance).Title);
		public DynamicResultGraph Result => new DynamicResultGraph(((IGraph)this.Instance).Result);
		public TelviRixInputSelection Input => ((IGraph)this.Instance).Input;
		public MeasurementResultType[] DerivedResultTypes => ((IGraph)this.Instance).DerivedResultTypes;
		public string[] DerivedResultTypeNames => ((IGraph)this.Instance).DerivedResultTypeNames;
		public System.DateTime TimeStamp => ((IGraph)this.Instance).TimeStamp;
		public string Message => ((IGraph)this.Instance).Message;
		public void Show() => ((IGraph)this.Instance).Show();
		/// <summary>
		/// The second Save overload adds an explicit width and height. The first leaves sizing to
		/// the inner graph.
		/// </summary>
		public void Save(string filename, GraphImageType type) => ((IGraph)this.Instance).Save(filename, type);
		public void Save(string filename, GraphImageType type, int width, int height) => ((IGraph)this.Instance).Save(filename, type, width, height);
		public void SaveReport(string fileName, ReportExportFormat format) => ((IGraph)this.Instance).SaveReport(fileName, format);
		public void CopyToClipboard() => ((IGraph)this.Instance).CopyToClipboard();
		/// <summary>
		/// Both overloads create the derived result through the inner graph and wrap it as a plain
		/// Graph, not as a SmoothResult.
		/// </summary>
		public Graph AddDerivedResult(MeasurementResultType derivedResultType) => new Graph(((IGraph)this.Instance).AddDerivedResult(derivedResultType));
		public Graph AddDerivedResult(string derivedResultTypeName) => new Graph(((IGraph)this.Instance).AddDerivedResult(derivedResultTypeName));
		public void SetZoomPanToOriginal() => ((IGraph)this.Instance).SetZoomPanToOriginal();
	}
}
