/*
 * Passes XY graph settings to the instance, cast to IXYGraphSettings: X and Y axes, legend, marker
 * and label flags, indicators, point-count settings, channel info, fitting the view, trace styles,
 * and clearing or indexing stored data. Axes and trace style collections are wrapped in new
 * objects on every call. All settable properties write straight through, and no value is kept in
 * this wrapper.
 */
namespace DalleVex.API
{
	public sealed partial class SmoothResult
	{
		public GraphAxis XAxis => new GraphAxis(((IXYGraphSettings)this.Instance).XAxis);
		public GraphAxis YAxis => new GraphAxis(((IXYGraphSettings)this.Instance).YAxis);
		public bool LegendVisible { get => ((IXYGraphSettings)this.Instance).LegendVisible; set => ((IXYGraphSettings)this.Instance).LegendVisible = value; }
		public bool ShowMarkers { get => ((IXYGraphSettings)this.Instance).ShowMarkers; set => ((IXYGraphSettings)this.Instance).ShowMarkers = value; }
		public bool ShowXLabels { get => ((IXYGraphSettings)this.Instance).ShowXLabels; set => ((IXYGraphSettings)this.Instance).ShowXLabels = value; }
		public bool ShowYLabels { get => ((IXYGraphSettings)this.Instance).ShowYLabels; set => ((IXYGraphSettings)this.Instance).ShowYLabels = value; }
		public ShowIndicatorsType ShowIndicators { get => ((IXYGraphSettings)this.Instance).ShowIndicators; set => ((IXYGraphSettings)this.Instance).ShowIndicators = value; }
		/// <summary>
		/// AcquisitionCount is read-only here. Acquisition-specific reads take an acquisition
		/// number as a separate argument.
		/// </summary>
		public int AcquisitionCount => ((IXYGraphSettings)this.Instance).AcquisitionCount;
		/// <summary>
		/// NumberOfDataPoints takes an enum setting and NumberOfDataPointsCount an int. They go to
		/// separate inner properties, and setting one does not set the other in this wrapper.
		/// </summary>
		public NumberOfGraphPoints NumberOfDataPoints { get => ((IXYGraphSettings)this.Instance).NumberOfDataPoints; set => ((IXYGraphSettings)this.Instance).NumberOfDataPoints = value; }
		public int NumberOfDataPointsCount { get => ((IXYGraphSettings)this.Instance).NumberOfDataPointsCount; set => ((IXYGraphSettings)this.Instance).NumberOfDataPointsCount = value; }
		public int ChannelCount => ((IXYGraphSettings)this.Instance).ChannelCount;
		public string[] ChannelNames => ((IXYGraphSettings)this.Instance).ChannelNames;
		public void FitDataToView() => ((IXYGraphSettings)this.Instance).FitDataToView();
		/// <summary>
		/// Takes the same (dataType, dataIndex, axis) triple as the export and HasDataOnAxis
		/// members.
		/// </summary>
		public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis) => new XYTraceStyleCollection(((IXYGraphSettings)this.Instance).GetTraceStyles(dataType, dataIndex, axis));
		/// <summary>
		/// One overload clears by index alone, the other by data type and index.
		/// </summary>
		public void ClearData(int index) => ((IXYGraphSettings)this.Instance).ClearData(index);
		public void ClearData(SourceDataType dataType, int index) => ((IXYGraphSettings)this.Instance).ClearData(dataType, index);
		/// <summary>
		/// GetDataType and GetDataIndex each take a single index. Their return types match the
		/// (SourceDataType, int) pair that ClearData and GetTraceStyles take.
		/// </summary>
		public SourceDataType GetDataType(int index) => ((IXYGraphSettings)this.Instance).GetDataType(index);
		public int GetDataIndex(int index) => ((IXYGraphSettings)this.Instance).GetDataIndex(index);
	}
}
