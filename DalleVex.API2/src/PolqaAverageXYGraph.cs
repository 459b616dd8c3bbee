namespace DalleVex.API
{
	using System;
	using System.CodeDom.Compiler;

	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class PolqaAverageXYGraph
	{
		internal readonly IPolqaAverageXYGraph Instance;

		internal PolqaAverageXYGraph(IPolqaAverageXYGraph instance)
		{
			Instance = instance;
		}

		public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
		}

		public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
		}

		public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, axis);
		}

		public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, axis);
		}

		public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
		}

		public GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
		}

		public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, axis);
		}

		public GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, axis);
		}

		public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, axis);
		}

		public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, axis);
		}

		public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, axis);
		}

		public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, axis);
		}

		public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, axis);
		}

		public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, axis);
		}

		public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, axis);
		}

		public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, axis);
		}

		public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, axis);
		}

		public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, axis);
		}

		public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, axis);
		}

		public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, axis);
		}

		public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, axis);
		}

		public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, axis);
		}

		public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, axis);
		}

		public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, axis);
		}

		public XYValues GetData(SourceDataType dataType, int dataIndex)
		{
			return new XYValues(((IXYGraph)Instance).GetData(dataType, dataIndex));
		}

		public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
		{
			return new XYValues(((IXYGraph)Instance).GetData(dataType, dataIndex, numberOfGraphPoints, pointCount));
		}

		public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).HasDataOnAxis(dataType, dataIndex, axis);
		}

		public bool TrackFirstLimitChannel
		{
			get
			{
				return ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel;
			}
			set
			{
				((IXYGraphWithLimits)Instance).TrackFirstLimitChannel = value;
			}
		}

		public GraphLimit LowerLimit
		{
			get
			{
				return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimit);
			}
		}

		public GraphLimit UpperLimit
		{
			get
			{
				return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimit);
			}
		}

		public GraphLimit LowerLimitRight
		{
			get
			{
				return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimitRight);
			}
		}

		public GraphLimit UpperLimitRight
		{
			get
			{
				return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimitRight);
			}
		}

		public FailureConditionType FailureCondition
		{
			get
			{
				return ((IXYGraphWithLimits)Instance).FailureCondition;
			}
			set
			{
				((IXYGraphWithLimits)Instance).FailureCondition = value;
			}
		}

		public void ClearLimits()
		{
			((IXYGraphWithLimits)Instance).ClearLimits();
		}

		public bool ShowCursors
		{
			get
			{
				return ((IBaseXYGraph)Instance).ShowCursors;
			}
			set
			{
				((IBaseXYGraph)Instance).ShowCursors = value;
			}
		}

		public DeltaCursor DeltaCursor
		{
			get
			{
				return new DeltaCursor(((IBaseXYGraph)Instance).DeltaCursor);
			}
		}

		public XYCursor PrimaryCursor
		{
			get
			{
				return new XYCursor(((IBaseXYGraph)Instance).PrimaryCursor);
			}
		}

		public XYCursor SecondaryCursor
		{
			get
			{
				return new XYCursor(((IBaseXYGraph)Instance).SecondaryCursor);
			}
		}

		public GraphAxis LeftAxis
		{
			get
			{
				return new GraphAxis(((IBaseXYGraph)Instance).LeftAxis);
			}
		}

		public GraphAxis RightAxis
		{
			get
			{
				return new GraphAxis(((IBaseXYGraph)Instance).RightAxis);
			}
		}

		public bool IsRightAxisResultDefined
		{
			get
			{
				return ((IBaseXYGraph)Instance).IsRightAxisResultDefined;
			}
		}

		public DynamicResultGraph RightAxisResult
		{
			get
			{
				return new DynamicResultGraph(((IBaseXYGraph)Instance).RightAxisResult);
			}
		}

		public bool IsRightAxisResult
		{
			get
			{
				return ((IBaseXYGraph)Instance).IsRightAxisResult;
			}
		}

		public VerticalAxis VerticalAxisType
		{
			get
			{
				return ((IBaseXYGraph)Instance).VerticalAxisType;
			}
		}

		public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, axis);
		}

		public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, axis);
		}

		public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetValues(ch, axis);
		}

		public GraphPoint[] GetValues(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetValues(ch, axis);
		}

		public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, axis);
		}

		public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, axis);
		}

		public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetText(ch, axis);
		}

		public GraphStringPoint[] GetText(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetText(ch, axis);
		}

		public double[] GetXValues(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXValues(ch, axis);
		}

		public double[] GetXValues(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXValues(ch, unit, axis);
		}

		public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXValues(ch, axis);
		}

		public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXValues(ch, unit, axis);
		}

		public string[] GetXText(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXText(ch, axis);
		}

		public string[] GetXText(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXText(ch, unit, axis);
		}

		public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXText(ch, axis);
		}

		public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXText(ch, unit, axis);
		}

		public double[] GetYValues(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYValues(ch, axis);
		}

		public double[] GetYValues(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYValues(ch, unit, axis);
		}

		public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYValues(ch, axis);
		}

		public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYValues(ch, unit, axis);
		}

		public string[] GetYText(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYText(ch, axis);
		}

		public string[] GetYText(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYText(ch, unit, axis);
		}

		public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYText(ch, axis);
		}

		public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYText(ch, unit, axis);
		}

		public double[] GetAllXValues(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllXValues(ch, axis);
		}

		public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, axis);
		}

		public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllXValues(ch, axis);
		}

		public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, axis);
		}

		public double[] GetAllYValues(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllYValues(ch, axis);
		}

		public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, axis);
		}

		public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllYValues(ch, axis);
		}

		public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, axis);
		}

		public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex)
		{
			((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex);
		}

		public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis);
		}

		public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
		{
			((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis, append);
		}

		public void SetChannelVisible(InputChannelIndex ch, bool visible)
		{
			((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
		}

		public void SetChannelVisible(int ch, bool visible)
		{
			((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
		}

		public bool GetChannelVisible(InputChannelIndex ch)
		{
			return ((IBaseXYGraph)Instance).GetChannelVisible(ch);
		}

		public bool GetChannelVisible(int ch)
		{
			return ((IBaseXYGraph)Instance).GetChannelVisible(ch);
		}

		public void DefineRightAxisResult(MeasurementResultType resultType)
		{
			((IBaseXYGraph)Instance).DefineRightAxisResult(resultType);
		}

		public void DefineRightAxisResult(MeasurementResultType resultType, TelviRixInputSelection input)
		{
			((IBaseXYGraph)Instance).DefineRightAxisResult(resultType, input);
		}

		public void ClearRightAxisResult()
		{
			((IBaseXYGraph)Instance).ClearRightAxisResult();
		}

		public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, MeasurementResultType derivedResultType)
		{
			((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType, derivedResultType);
		}

		public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultType derivedResultType)
		{
			((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType, sourceResultInput, derivedResultType);
		}

		public GraphAxis XAxis
		{
			get
			{
				return new GraphAxis(((IXYGraphSettings)Instance).XAxis);
			}
		}

		public GraphAxis YAxis
		{
			get
			{
				return new GraphAxis(((IXYGraphSettings)Instance).YAxis);
			}
		}

		public bool LegendVisible
		{
			get
			{
				return ((IXYGraphSettings)Instance).LegendVisible;
			}
			set
			{
				((IXYGraphSettings)Instance).LegendVisible = value;
			}
		}

		public bool ShowMarkers
		{
			get
			{
				return ((IXYGraphSettings)Instance).ShowMarkers;
			}
			set
			{
				((IXYGraphSettings)Instance).ShowMarkers = value;
			}
		}

		public bool ShowXLabels
		{
			get
			{
				return ((IXYGraphSettings)Instance).ShowXLabels;
			}
			set
			{
				((IXYGraphSettings)Instance).ShowXLabels = value;
			}
		}

		public bool ShowYLabels
		{
			get
			{
				return ((IXYGraphSettings)Instance).ShowYLabels;
			}
			set
			{
				((IXYGraphSettings)Instance).ShowYLabels = value;
			}
		}

		public ShowIndicatorsType ShowIndicators
		{
			get
			{
				return ((IXYGraphSettings)Instance).ShowIndicators;
			}
			set
			{
				((IXYGraphSettings)Instance).ShowIndicators = value;
			}
		}

		public int AcquisitionCount
		{
			get
			{
				return ((IXYGraphSettings)Instance).AcquisitionCount;
			}
		}

		public NumberOfGraphPoints NumberOfDataPoints
		{
			get
			{
				return ((IXYGraphSettings)Instance).NumberOfDataPoints;
			}
			set
			{
				((IXYGraphSettings)Instance).NumberOfDataPoints = value;
			}
		}

		public int NumberOfDataPointsCount
		{
			get
			{
				return ((IXYGraphSettings)Instance).NumberOfDataPointsCount;
			}
			set
			{
				((IXYGraphSettings)Instance).NumberOfDataPointsCount = value;
			}
		}

		public int ChannelCount
		{
			get
			{
				return ((IXYGraphSettings)Instance).ChannelCount;
			}
		}

		public string[] ChannelNames
		{
			get
			{
				return ((IXYGraphSettings)Instance).ChannelNames;
			}
		}

		public void FitDataToView()
		{
			((IXYGraphSettings)Instance).FitDataToView();
		}

		public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			return new XYTraceStyleCollection(((IXYGraphSettings)Instance).GetTraceStyles(dataType, dataIndex, axis));
		}

		public void ClearData(int index)
		{
			((IXYGraphSettings)Instance).ClearData(index);
		}

		public void ClearData(SourceDataType dataType, int index)
		{
			((IXYGraphSettings)Instance).ClearData(dataType, index);
		}

		public SourceDataType GetDataType(int index)
		{
			return ((IXYGraphSettings)Instance).GetDataType(index);
		}

		public int GetDataIndex(int index)
		{
			return ((IXYGraphSettings)Instance).GetDataIndex(index);
		}

		public bool IsVisible
		{
			get
			{
				return ((IGraph)Instance).IsVisible;
			}
		}

		public GraphTitle Title
		{
			get
			{
				return new GraphTitle(((IGraph)Instance).Title);
			}
		}

		public DynamicResultGraph Result
		{
			get
			{
				return new DynamicResultGraph(((IGraph)Instance).Result);
			}
		}

		public TelviRixInputSelection Input
		{
			get
			{
				return ((IGraph)Instance).Input;
			}
		}

		public MeasurementResultType[] DerivedResultTypes
		{
			get
			{
				return ((IGraph)Instance).DerivedResultTypes;
			}
		}

		public string[] DerivedResultTypeNames
		{
			get
			{
				return ((IGraph)Instance).DerivedResultTypeNames;
			}
		}

		public DateTime TimeStamp
		{
			get
			{
				return ((IGraph)Instance).TimeStamp;
			}
		}

		public string Message
		{
			get
			{
				return ((IGraph)Instance).Message;
			}
		}

		public void Show()
		{
			((IGraph)Instance).Show();
		}

		public void Save(string filename, GraphImageType type)
		{
			((IGraph)Instance).Save(filename, type);
		}

		public void Save(string filename, GraphImageType type, int width, int height)
		{
			((IGraph)Instance).Save(filename, type, width, height);
		}

		public void SaveReport(string fileName, ReportExportFormat format)
		{
			((IGraph)Instance).SaveReport(fileName, format);
		}

		public void CopyToClipboard()
		{
			((IGraph)Instance).CopyToClipboard();
		}

		public Graph AddDerivedResult(MeasurementResultType derivedResultType)
		{
			return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType));
		}

		public Graph AddDerivedResult(string derivedResultTypeName)
		{
			return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
		}

		public void SetZoomPanToOriginal()
		{
			((IGraph)Instance).SetZoomPanToOriginal();
		}

		public string Name
		{
			get
			{
				return ((ISequenceResultGraph)Instance).Name;
			}
			set
			{
				((ISequenceResultGraph)Instance).Name = value;
			}
		}

		public bool IsValid
		{
			get
			{
				return ((ISequenceResultGraph)Instance).IsValid;
			}
		}

		public MeasurementResultType ViewType
		{
			get
			{
				return ((ISequenceResultGraph)Instance).ViewType;
			}
		}

		public bool Checked
		{
			get
			{
				return ((ISequenceResultGraph)Instance).Checked;
			}
			set
			{
				((ISequenceResultGraph)Instance).Checked = value;
			}
		}

		public bool IsSource
		{
			get
			{
				return ((ISequenceResultGraph)Instance).IsSource;
			}
		}

		public bool IsDerived
		{
			get
			{
				return ((ISequenceResultGraph)Instance).IsDerived;
			}
		}

		public bool IsDocked
		{
			get
			{
				return ((IDockableWindowBase)Instance).IsDocked;
			}
		}

		public void Dock()
		{
			((IDockableWindowBase)Instance).Dock();
		}

		public void Undock()
		{
			((IDockableWindowBase)Instance).Undock();
		}

		public string[] ExportDataSpecifications
		{
			get
			{
				return ((IXYGraphExport)Instance).ExportDataSpecifications;
			}
		}

		public string ExportSpecification
		{
			get
			{
				return ((IXYGraphExport)Instance).ExportSpecification;
			}
			set
			{
				((IXYGraphExport)Instance).ExportSpecification = value;
			}
		}

		public XyDataExportSpecification CreateExportSpecification()
		{
			return new XyDataExportSpecification(((IXYGraphExport)Instance).CreateExportSpecification());
		}

		public void ExportData(string fileName, string xUnit, string yUnit)
		{
			((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit);
		}

		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
		{
			((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex);
		}

		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis);
		}

		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
		{
			((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis, append);
		}

		public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
		{
			return new XyDataExportSpecification(((IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists));
		}

		public void ExportData(string fileName, string exportSpecification)
		{
			((IXYGraphExport)Instance).ExportData(fileName, exportSpecification);
		}

		public XYImportData CreateImportDataObject(string xUnit, string yUnit)
		{
			return new XYImportData(((IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit));
		}

		public void ImportData(XYImportData importData)
		{
			((IXYGraphDataImport)Instance).ImportData(importData.Instance);
		}

		public void ImportData(string fileName, VerticalAxis axis)
		{
			((IXYGraphDataImport)Instance).ImportData(fileName, axis);
		}

	}
}
