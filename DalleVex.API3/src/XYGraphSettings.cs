using System;
using System.Linq;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Interface for a XY graph
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class XYGraphSettings
	{
		#region Implementation

		/// <summary>
		/// Access the underlying object
		/// </summary>
		internal IXYGraphSettings Instance { get; private set; }
		/// <summary>
		/// The instance is stored as given, with no null check. A null instance only surfaces
		/// later, as a NullReferenceException on the first member that reads Instance.
		/// </summary>
		internal XYGraphSettings(IXYGraphSettings instance)
		{
			// Every member forwards to this object, so the wrapper holds no state of its own. Two
			// wrappers built over the same instance read and write the same settings.
			Instance = instance;
		}

		#endregion Implementation

		#region Public API

		/// <summary>
		/// Axis settings for the unwired XAxis
		/// </summary>
		public GraphAxis XAxis
		{
			// A new GraphAxis wrapper is built on every read. Scripts that compare two reads by
			// reference get false even when both wrap the same axis, and settings must be changed
			// through the wrapper rather than cached copies.
			get { return new GraphAxis(Instance.XAxis); }
		}

		/// <summary>
		/// Axis settings for the unwired YAxis
		/// </summary>
		public GraphAxis YAxis
		{
			// This builds a fresh wrapper per read, like XAxis, so no axis object identity is kept
			// between calls.
			get { return new GraphAxis(Instance.YAxis); }
		}

		/// <summary>
		/// Set visibility of the graph legend
		/// </summary>
		public bool LegendVisible
		{
			// The setter writes straight through, with no range or change check. Setting the same
			// value twice reaches the underlying graph twice.
			set { Instance.LegendVisible = value; }
			get { return Instance.LegendVisible; }
		}

		/// <summary>
		/// Set visibility of the graph data markers
		/// </summary>
		public bool ShowMarkers
		{
			set { Instance.ShowMarkers = value; }
			get { return Instance.ShowMarkers; }
		}

		/// <summary>
		/// Toggle the visibility of X axis labels
		/// </summary>
		public bool ShowXLabels
		{
			set { Instance.ShowXLabels = value; }
			get { return Instance.ShowXLabels; }
		}
		
		/// <summary>
		/// Toggle the visibility of Y axis labels
		/// </summary>
		public bool ShowYLabels
		{
			set { Instance.ShowYLabels = value; }
			get { return Instance.ShowYLabels; }
		}

		/// <summary>
		/// Access the ShowIndicators  settings
		/// </summary>
		public ShowIndicatorsType ShowIndicators
		{
			get { return (ShowIndicatorsType)Instance.ShowIndicators; }
			set { Instance.ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; }
		}

		///<summary>
		///Access the number of measurement acquisitions
		///NOTE: Sequencing is not supported
		///</summary>
		public int AcquisitionCount
		{
			// This is read-only here, because the count comes from the underlying measurement and
			// the wrapper offers no way to change it.
			get { return Instance.AcquisitionCount; }
		}

		/// <summary>
		/// Set the number of points plotted as data points
		/// </summary>
		public NumberOfGraphPoints NumberOfDataPoints
		{
			get { return (NumberOfGraphPoints)Instance.NumberOfDataPoints; }
			// The value passes through unchecked. Whether NumberOfDataPointsCount takes effect is
			// decided by the underlying graph, not by this wrapper.
			set { Instance.NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; }
		}

		/// <summary>
		/// Set the number of user-selectable points plotted as data points
		/// </summary>
		public int NumberOfDataPointsCount
		{
			get { return Instance.NumberOfDataPointsCount; }
			// No bounds are checked here. Zero, negative or very large counts go unchanged to the
			// underlying object, which decides whether to reject them.
			set { Instance.NumberOfDataPointsCount = value; }
		}

		/// <summary>
		/// Returns the number of channels plotted in the chart
		/// </summary>
		public int ChannelCount
		{
			get { return Instance.ChannelCount; }
		}

		/// <summary>
		/// Returns the names the channels, typically by the wired measurement input
		/// </summary>
		public string[] ChannelNames
		{
			// The array returned by the underlying object is handed out as is, without a copy
			// taken here.
			get { return Instance.ChannelNames; }
		}

		/// <summary>
		/// Updates the view to fit all available data
		/// </summary>
		public void FitDataToView()
		{
			Instance.FitDataToView();
		}

		/// <summary>
		/// Return collection of available trace styles for a specified data
		/// </summary>
		/// <param name="dataType">The data type</param>
		/// <param name="dataIndex">The data index</param>
		/// <param name="axis">The axis type</param>
		/// <returns>Collection of available trace styles</returns>
		public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			// The returned collection wraps whatever the underlying call yields. A new wrapper is
			// made per call, so identity is not preserved.
			return new XYTraceStyleCollection(Instance.GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
		}

		///<summary>
		/// Clear all graph results at the specified index
		///</summary>
		public void ClearData(int index)
		{
			// The index is passed through without validation. Out-of-range handling belongs to the
			// underlying graph.
			Instance.ClearData(index);
		}

		///<summary>
		/// Clear all graph results of the specified data type at the specified index
		///</summary>
		/// <param name="dataType">The data type</param>
		/// <param name="index">The index of the result</param>
		public void ClearData(SourceDataType dataType, int index)
		{
			Instance.ClearData((DalleVex.API.SourceDataType)dataType, index);
		}

		///<summary>
		/// Get the data type for the specified index
		///</summary>
		/// <param name="index">The index in the graph</param>
		/// <returns>The data type</returns>
		public SourceDataType GetDataType(int index)
		{
			// GetDataType and GetDataIndex take the same graph index. Together they map one graph
			// position to its result type and its position inside that result.
			return (SourceDataType)Instance.GetDataType(index);
		}

		///<summary>
		/// Get the index into the result for the specified index
		///</summary>
		/// <param name="index">The index in the graph</param>
		/// <returns>The index into the result</returns>
		public int GetDataIndex(int index)
		{
			return Instance.GetDataIndex(index);
		}

		/// <summary>
		///  Access to visibility state; true for visible, false for hidden
		/// </summary>
		public bool IsVisible
		{
			// Instance is declared as IXYGraphSettings, but this member needs IGraph. The cast
			// works only if the runtime object also implements IGraph; otherwise an
			// InvalidCastException is thrown at call time rather than at construction.
			get { return ((IGraph)Instance).IsVisible; }
		}

		/// <summary>
		///  Access to title settings
		/// </summary>
		public GraphTitle Title
		{
			get { return new GraphTitle(((IGraph)Instance).Title); }
		}

		/// <summary>
		///   Access to data source
		/// </summary>
		/// <remarks>Do not use to configure the source</remarks>
		public DynamicResultGraph Result
		{
			// The remark above says not to configure the source through this wrapper. Each read
			// builds a new DynamicResultGraph over the current result.
			get { return new DynamicResultGraph(((IGraph)Instance).Result); }
		}

		/// <summary>
		/// Get channel(s) used to create this Graph
		/// </summary>
		public TelviRixInputSelection Input
		{
			get { return (TelviRixInputSelection)((IGraph)Instance).Input; }
		}

		///<summary>
		/// Access the derived result types for this graph (fft result)
		///</summary>
		public MeasurementResultTypeEnum[] DerivedResultTypes
		{
			get
			{
				// The list is needed because each underlying result type must be converted one by
				// one through ToEnum before it crosses the COM boundary as an enum array.
				var derivedResultTypes = new System.Collections.Generic.List<MeasurementResultTypeEnum>();
				// An empty source yields an empty array, never null. A null source would throw
				// from the foreach.
				foreach (var resultType in ((IGraph)Instance).DerivedResultTypes)
				{
					// Order is preserved, so index i of the returned array matches index i of the
					// underlying collection. That lines up with DerivedResultTypeNames if the
					// underlying object keeps both in the same order.
					derivedResultTypes.Add(resultType.ToEnum());
				}
				return derivedResultTypes.ToArray();
			}
		}

		///<summary>
		/// Access the derived result type names for this graph (fft result)
		///</summary>
		public string[] DerivedResultTypeNames
		{
			get { return ((IGraph)Instance).DerivedResultTypeNames; }
		}

		///<summary>
		/// Access the time stamp for the underlying data
		///</summary>
		public DateTime TimeStamp
		{
			get { return ((IGraph)Instance).TimeStamp; }
		}

		///<summary>
		/// Access message for the underlying data
		///</summary>
		public string Message
		{
			get { return ((IGraph)Instance).Message; }
		}

		/// <summary>
		/// Show graph embedded inside status window
		/// </summary>
		public void Show()
		{
			((IGraph)Instance).Show();
		}

		///<summary>
		/// Save the graph to an image file
		/// with the size based on the on-screen size
		///</summary>
		/// <param name="filename">The file to create</param>
		/// <param name="type">The image type</param>
		public void Save(string filename, GraphImageType type)
		{
			((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type);
		}

		///<summary>
		/// Save the graph to an image file
		///</summary>
		/// <param name="filename">The file to create</param>
		/// <param name="type">The image type</param>
		/// <param name="width">The desired width</param>
		/// <param name="height">The desired height</param>
		public void Save(string filename, GraphImageType type, int width, int height)
		{
			((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height);
		}

		/// <summary>
		/// Save a report (pdf or xml)
		/// </summary>
		/// <param name="fileName">filename to export to</param>
		/// <param name="format">format of data to export</param>
		public void SaveReport(string fileName, ReportExportFormat format)
		{
			((IGraph)Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
		}

		///<summary>
		/// Copy graph image to clipboard
		///</summary>
		public void CopyToClipboard()
		{
			((IGraph)Instance).CopyToClipboard();
		}

		/// <summary>
		/// Add a derived subresult to this result graph
		/// </summary>
		/// <param name="derivedResultType">The derived result type to add</param>
		/// <returns>The newly added graph</returns>
		public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
		{
			// The enum is converted back with ToMeasurementResultType before the call, the reverse
			// of ToEnum used in DerivedResultTypes. The new derived graph is returned wrapped as a
			// Graph, not as this type.
			return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType.ToMeasurementResultType()));
		}

		/// <summary>
		/// Add a derived subresult to this result graph
		/// </summary>
		/// <param name="derivedResultTypeName">The derived result type name to add</param>
		/// <returns>The newly added graph</returns>
		public Graph AddDerivedResult(string derivedResultTypeName)
		{
			// The name is passed unchecked. The underlying object decides what an unknown, empty
			// or duplicate name does.
			return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
		}

		/// <summary>
		/// Fits data to view, including zoom of axis limits, markers, cursors, etc.
		/// </summary>
		public void SetZoomPanToOriginal()
		{
			((IGraph)Instance).SetZoomPanToOriginal();
		}

		/// <summary>
		/// Returns user-defined name of the derived result
		/// </summary>
		public string Name
		{
			// Name, IsValid, ViewType, Checked, IsSource and IsDerived all need the runtime object
			// to also implement ISequenceResultGraph. Otherwise each access throws
			// InvalidCastException.
			get { return ((ISequenceResultGraph)Instance).Name; }
			set { ((ISequenceResultGraph)Instance).Name = value; }
		}

		/// <summary>
		/// Returns true if the graph is valid for reporting
		/// </summary>
		/// <returns><c>true</c> if graph is valid, otherwise <c>false</c>.</returns>
		public bool IsValid
		{
			get { return ((ISequenceResultGraph)Instance).IsValid; }
		}

		/// <summary>
		/// Access the view type of the source data
		/// </summary>
		/// <remarks>
		/// A source data (graph view) may have varying views of the data, such as Value, Magnitude, Phase, Real, or Imaginary.
		/// </remarks>
		public MeasurementResultTypeEnum ViewType
		{
			// ViewType is converted through ToEnum so COM clients see the public enum rather than
			// the internal result type.
			get { return ((ISequenceResultGraph)Instance).ViewType.ToEnum(); }
		}

		/// <summary>
		/// Access the selection state for the ASCII data in the sequence tree
		/// </summary>
		public bool Checked
		{
			get { return ((ISequenceResultGraph)Instance).Checked; }
			set { ((ISequenceResultGraph)Instance).Checked = value; }
		}

		/// <summary>
		/// Returns true if this result is a source data, otherwise it is derived data.
		/// </summary>
		public bool IsSource
		{
			// IsSource and IsDerived are read separately from the underlying object. This wrapper
			// does not enforce that one is the negation of the other.
			get { return ((ISequenceResultGraph)Instance).IsSource; }
		}

		/// <summary>
		/// Returns true if this result is a derived data, otherwise it is source data.
		/// </summary>
		public bool IsDerived
		{
			get { return ((ISequenceResultGraph)Instance).IsDerived; }
		}

		/// <summary>
		/// True if graph window is docked
		/// </summary>
		public bool IsDocked
		{
			// IsDocked, Dock and Undock need the runtime object to implement IDockableWindowBase,
			// and throw InvalidCastException if it does not.
			get { return ((IDockableWindowBase)Instance).IsDocked; }
		}

		/// <summary>
		/// Dock the window
		/// </summary>
		public void Dock()
		{
			((IDockableWindowBase)Instance).Dock();
		}

		/// <summary>
		/// Undock the window if currently docked
		/// </summary>
		public void Undock()
		{
			((IDockableWindowBase)Instance).Undock();
		}

		#endregion Public API
	}
}
