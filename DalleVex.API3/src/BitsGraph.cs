using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;

namespace DalleVex.API3 {
	/// <summary>
	/// Interface for Graphs to display an array of bits indicating a DC value per channel.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class BitsGraph {
		/// <summary>
		/// use when cast from IBitsGraph is not possible
		/// </summary>
		/// <param name="instance">wrapped implementation instance</param>
		internal BitsGraph(DalleVex.API.IBitsGraph instance) {
			// The wrapped graph is stored without a null check. Members that build wrappers, such
			// as Title, Result or AddDerivedResult, pass the inner value on unchanged.
			Instance = instance;
		}
		/// <summary>
		/// wrapped implementation instance
		/// </summary>
		internal DalleVex.API.IBitsGraph Instance {
			// All reads are forwarded live, so values such as GetValues, TimeStamp and Message can
			// differ between two consecutive calls while a measurement updates.
			get;
			// The private setter keeps this wrapper tied to one graph. DerivedResultTypes and
			// AddDerivedResult both depend on that same instance.
			private set;
		}
		/// <summary>
		/// Controls the type of bits analyzed for this graph or meter.
		/// </summary>
		public ActiveDataBitsType BitsAnalysis { get { return (ActiveDataBitsType)Instance.BitsAnalysis; } set { Instance.BitsAnalysis = (DalleVex.API.ActiveDataBitsType)value; } }
		/// <summary>
		/// Provides the number of channel values.
		/// </summary>
		public Int32 ChannelCount { get { return Instance.ChannelCount; } }
		/// <summary>
		/// Provided the array of channel value names.
		/// </summary>
		public String[] ChannelNames { get { return Instance.ChannelNames; } }
		/// <summary>
		/// Returns an array value of values, one per channel.
		/// </summary>
		/// <returns><para>the graph values from last update.</para></returns>
		public Int32[] GetValues() { return Instance.GetValues(); }
		/// <summary>
		/// Function for saving the bits graph to a file.
		/// </summary>
		/// <param name="fileName">Target file name.  Can be relative to the apwork:// directory if containing the string "apwork://".</param>
		/// <param name="append">If true the file will be appended if existing.  If false any existing file will be overwritten.</param>
		public void ExportData(String fileName, Boolean append) { Instance.ExportData(fileName, append); }
		/// <summary>
		/// True if the graph is shown in the graph view.
		/// </summary>
		public Boolean IsVisible { get { return Instance.IsVisible; } }
		/// <summary>
		/// Provides access to graph title settings.
		/// </summary>
		public GraphTitle Title { get { return new GraphTitle(Instance.Title); } }
		/// <summary>
		/// Handle to the graph's ResultGraph. Used for analyzing the graph's result.
		/// </summary>
		public DynamicResultGraph Result { get { return new DynamicResultGraph(Instance.Result); } }
		/// <summary>
		/// The input of the parent graph.
		/// If the parent graph is on a per channel basis the input is the channel structure
		/// (one based) for the graph. If not the input is 0.
		/// </summary>
		public TelviRixInputSelection Input { get { return (TelviRixInputSelection)Instance.Input; } }
		/// <summary>
		/// Read-only array of MeasurementResultType's that this class handles.
		/// Handy for iterating over all supported types.
		/// </summary>
		public MeasurementResultTypeEnum[] DerivedResultTypes { get {
				// A new list and array are built on every read. Callers get an independent copy,
				// so changing the returned array cannot affect the graph, and repeated reads in a
				// loop repeat the conversion.
				List<MeasurementResultTypeEnum> l = new List<MeasurementResultTypeEnum>();
				// The order of the inner sequence is kept, so index i in the result matches index
				// i of the inner DerivedResultTypes. Callers may rely on this to pair entries with
				// DerivedResultTypeNames if the inner lists align.
				foreach(var v in Instance.DerivedResultTypes) {
					// Each inner result type is converted to the COM-visible enum through ToEnum,
					// so COM clients receive values they can pass back to AddDerivedResult, which
					// converts them the other way.
					l.Add(v.ToEnum());
				}
				// An empty inner sequence yields an empty array, never null.
				return l.ToArray();
			}
		}
		/// <summary>
		/// List of names for available derived result types.
		/// </summary>
		public String[] DerivedResultTypeNames { get { return Instance.DerivedResultTypeNames; } }
		/// <summary>
		/// A common timestamp for all the graphs in a measurement.
		/// </summary>
		public System.DateTime TimeStamp { get { return Instance.TimeStamp; } }
		/// <summary>
		/// Warning message from the last generation of the graph as reported by the analyzer.
		/// </summary>
		public String Message { get { return Instance.Message; } }
		/// <summary>
		/// Brings the window on top of all others on the screen without otherwise changing
		/// the window state. If the window was previously hidden, it will become visible.
		/// </summary>
		public void Show() { Instance.Show(); }
		/// <summary>
		/// Saves the graph to an image file.
		/// If the user passes a path, it will be resolved. If the path exists, will be
		/// saved to that path. If not, the path will be sent to the a FileDialog as the
		/// initial location and the user will be allowed to change the path and filename.
		/// </summary>
		/// <param name="filename">Target file name.  Can be relative to the apwork:// directory if containing the string "apwork://".</param>
		/// <param name="type">Image file format.</param>
		public void Save(String filename, GraphImageType type) { Instance.Save(filename, (DalleVex.API.GraphImageType)type); }
		/// <summary>
		/// Saves the graph to an image file using the specified dimensions.
		/// If the user passes a path, it will be resolved. If the path exists, will be
		/// saved to that path. If not, the path will be sent to the a FileDialog as the
		/// initial location and the user will be allowed to change the path and filename.
		/// </summary>
		/// <param name="filename">Target file name.  Can be relative to the apwork:// directory if containing the string "apwork://".</param>
		/// <param name="type">Image file format.</param>
		/// <param name="width">Target image width in pixels.</param>
		/// <param name="height">Target image height in pixels.</param>
		public void Save(String filename, GraphImageType type, Int32 width, Int32 height) { Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height); }
		/// <summary>
		/// Saves the graph measure data to a report format file.
		/// </summary>
		/// <param name="fileName">Target file name.  Can be relative to the apwork:// directory if containing the string "apwork://".</param>
		/// <param name="format">Report format.</param>
		public void SaveReport(String fileName, ReportExportFormat format) { Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format); }
		/// <summary>
		/// Copies the current graph to the clipboard as a bitmap.
		/// </summary>
		public void CopyToClipboard() { Instance.CopyToClipboard(); }
		/// <summary>
		/// Takes the graph's primary ResultGraph and applies the requested derived calculation.
		/// </summary>
		/// <param name="derivedResultType">The derived result type from DerivedResultTypes to create.</param>
		/// <returns>The newly created Graph instance from the derived result type given.</returns>
		public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType) { return new Graph(Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType())); }
		/// <summary>
		/// Takes the graph's primary ResultGraph and applies the requested derived calculation.
		/// </summary>
		/// <param name="derivedResultTypeName">The derived result type name from DerivedResultTypeNames to create.</param>
		/// <returns>The newly created Graph instance from the derived result type given.</returns>
		public Graph AddDerivedResult(String derivedResultTypeName) { return new Graph(Instance.AddDerivedResult(derivedResultTypeName)); }
		/// <summary>
		/// Resets all zooms (including history) to the first (default) zoom setting.
		/// </summary>
		public void SetZoomPanToOriginal() { Instance.SetZoomPanToOriginal(); }
		/// <summary>
		/// Name of the result.
		/// </summary>
		public String Name { get { return Instance.Name; } set { Instance.Name = value; } }
		/// <summary>
		/// Returns true if this instance contain valid data.
		/// </summary>
		public Boolean IsValid { get { return Instance.IsValid; } }
		/// <summary>
		/// The MeasurementResultType that this view is handling.
		/// </summary>
		public MeasurementResultTypeEnum ViewType { get { return Instance.ViewType.ToEnum(); } }
		/// <summary>
		/// True if this Graph is available, which controls whether it is enabled for calculation.
		/// </summary>
		public Boolean Checked { get { return Instance.Checked; } set { Instance.Checked = value; } }
		/// <summary>
		/// If true this result is the source of a derivation.
		/// </summary>
		public Boolean IsSource { get { return Instance.IsSource; } }
		/// <summary>
		/// If true this result is derived from a source.
		/// </summary>
		public Boolean IsDerived { get { return Instance.IsDerived; } }
		/// <summary>
		/// Indicates if window is docked.
		/// </summary>
		public Boolean IsDocked { get { return Instance.IsDocked; } }
		/// <summary>
		/// Docks the window.
		/// </summary>
		public void Dock() { Instance.Dock(); }
		/// <summary>
		/// Undocks the window.
		/// </summary>
		public void Undock() { Instance.Undock(); }
	}
}
