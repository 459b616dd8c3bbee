using System;

namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class CompareXYResult
    {
        internal readonly ICompareXYResult Instance;
        internal CompareXYResult(ICompareXYResult instance) { this.Instance = instance; }
                public CompareXYDataTraceCollection Traces
        {
            get
            {
                return new CompareXYDataTraceCollection(this.Instance.Traces);
            }
        }
        public bool TrackFirstLimitChannel
        {
            get
            {
                return (this.Instance as IXYGraphWithLimits).TrackFirstLimitChannel;
            }
            set
            {
                (this.Instance as IXYGraphWithLimits).TrackFirstLimitChannel = value;
            }
        }
        
        public GraphLimit LowerLimit
        {
            get
            {
                return new GraphLimit((this.Instance as IXYGraphWithLimits).LowerLimit);
            }
        }
        
        public GraphLimit UpperLimit
        {
            get
            {
                return new GraphLimit((this.Instance as IXYGraphWithLimits).UpperLimit);
            }
        }
        
        public GraphLimit LowerLimitRight
        {
            get
            {
                return new GraphLimit((this.Instance as IXYGraphWithLimits).LowerLimitRight);
            }
        }
        
        public GraphLimit UpperLimitRight
        {
            get
            {
                return new GraphLimit((this.Instance as IXYGraphWithLimits).UpperLimitRight);
            }
        }
        
        public DalleVex.API.FailureConditionType FailureCondition
        {
            get
            {
                return (this.Instance as IXYGraphWithLimits).FailureCondition;
            }
            set
            {
                (this.Instance as IXYGraphWithLimits).FailureCondition = value;
            }
        }
        
        public void ClearLimits()
        {
            (this.Instance as IXYGraphWithLimits).ClearLimits();
        }
        
        public bool ShowCursors
        {
            get
            {
                return (this.Instance as IBaseXYGraph).ShowCursors;
            }
            set
            {
                (this.Instance as IBaseXYGraph).ShowCursors = value;
            }
        }
        
        public DeltaCursor DeltaCursor
        {
            get
            {
                return new DeltaCursor((this.Instance as IBaseXYGraph).DeltaCursor);
            }
        }
        
        public XYCursor PrimaryCursor
        {
            get
            {
                return new XYCursor((this.Instance as IBaseXYGraph).PrimaryCursor);
            }
        }
        
        public XYCursor SecondaryCursor
        {
            get
            {
                return new XYCursor((this.Instance as IBaseXYGraph).SecondaryCursor);
            }
        }
        
        public DalleVex.API.GraphAxis LeftAxis
        {
            get
            {
                return new GraphAxis((this.Instance as IBaseXYGraph).LeftAxis);
            }
        }
        
        public DalleVex.API.GraphAxis RightAxis
        {
            get
            {
                return new GraphAxis((this.Instance as IBaseXYGraph).RightAxis);
            }
        }
        
        public bool IsRightAxisResultDefined
        {
            get
            {
                return (this.Instance as IBaseXYGraph).IsRightAxisResultDefined;
            }
        }
        
        public DynamicResultGraph RightAxisResult
        {
            get
            {
                return new DynamicResultGraph((this.Instance as IBaseXYGraph).RightAxisResult);
            }
        }
        
        public bool IsRightAxisResult
        {
            get
            {
                return (this.Instance as IBaseXYGraph).IsRightAxisResult;
            }
        }
        
        public DalleVex.API.VerticalAxis VerticalAxisType
        {
            get
            {
                return (this.Instance as IBaseXYGraph).VerticalAxisType;
            }
        }
        
        public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetValues(ch, xUnit, yUnit, axis);
        }
        
        public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetValues(ch, xUnit, yUnit, axis);
        }
        
        public GraphPoint[] GetValues(InputChannelIndex ch, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetValues(ch, axis);
        }
        
        public GraphPoint[] GetValues(int ch, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetValues(ch, axis);
        }
        
        public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetText(ch, xUnit, yUnit, axis);
        }
        
        public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetText(ch, xUnit, yUnit, axis);
        }
        
        public GraphStringPoint[] GetText(InputChannelIndex ch, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetText(ch, axis);
        }
        
        public GraphStringPoint[] GetText(int ch, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetText(ch, axis);
        }
        
        public double[] GetXValues(int ch, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetXValues(ch, axis);
        }
        
        public double[] GetXValues(int ch, string unit, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetXValues(ch, unit, axis);
        }
        
        public double[] GetXValues(InputChannelIndex ch, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetXValues(ch, axis);
        }
        
        public double[] GetXValues(InputChannelIndex ch, string unit, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetXValues(ch, unit, axis);
        }
        
        public string[] GetXText(int ch, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetXText(ch, axis);
        }
        
        public string[] GetXText(int ch, string unit, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetXText(ch, unit, axis);
        }
        
        public string[] GetXText(InputChannelIndex ch, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetXText(ch, axis);
        }
        
        public string[] GetXText(InputChannelIndex ch, string unit, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetXText(ch, unit, axis);
        }
        
        public double[] GetYValues(int ch, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetYValues(ch, axis);
        }
        
        public double[] GetYValues(int ch, string unit, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetYValues(ch, unit, axis);
        }
        
        public double[] GetYValues(InputChannelIndex ch, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetYValues(ch, axis);
        }
        
        public double[] GetYValues(InputChannelIndex ch, string unit, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetYValues(ch, unit, axis);
        }
        
        public string[] GetYText(int ch, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetYText(ch, axis);
        }
        
        public string[] GetYText(int ch, string unit, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetYText(ch, unit, axis);
        }
        
        public string[] GetYText(InputChannelIndex ch, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetYText(ch, axis);
        }
        
        public string[] GetYText(InputChannelIndex ch, string unit, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetYText(ch, unit, axis);
        }
        
        public double[] GetAllXValues(int ch, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetAllXValues(ch, axis);
        }
        
        public double[] GetAllXValues(int ch, string unit, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetAllXValues(ch, unit, axis);
        }
        
        public double[] GetAllXValues(InputChannelIndex ch, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetAllXValues(ch, axis);
        }
        
        public double[] GetAllXValues(InputChannelIndex ch, string unit, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetAllXValues(ch, unit, axis);
        }
        
        public double[] GetAllYValues(int ch, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetAllYValues(ch, axis);
        }
        
        public double[] GetAllYValues(int ch, string unit, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetAllYValues(ch, unit, axis);
        }
        
        public double[] GetAllYValues(InputChannelIndex ch, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetAllYValues(ch, axis);
        }
        
        public double[] GetAllYValues(InputChannelIndex ch, string unit, DalleVex.API.VerticalAxis axis)
        {
            return (this.Instance as IBaseXYGraph).GetAllYValues(ch, unit, axis);
        }
        
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex)
        {
            (this.Instance as IBaseXYGraph).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex);
        }
        
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, DalleVex.API.VerticalAxis axis)
        {
            (this.Instance as IBaseXYGraph).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis);
        }
        
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, DalleVex.API.VerticalAxis axis, bool append)
        {
            (this.Instance as IBaseXYGraph).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis, append);
        }
        
        public void SetChannelVisible(InputChannelIndex ch, bool visible)
        {
            (this.Instance as IBaseXYGraph).SetChannelVisible(ch, visible);
        }
        
        public void SetChannelVisible(int ch, bool visible)
        {
            (this.Instance as IBaseXYGraph).SetChannelVisible(ch, visible);
        }
        
        public bool GetChannelVisible(InputChannelIndex ch)
        {
            return (this.Instance as IBaseXYGraph).GetChannelVisible(ch);
        }
        
        public bool GetChannelVisible(int ch)
        {
            return (this.Instance as IBaseXYGraph).GetChannelVisible(ch);
        }
        
        public void DefineRightAxisResult(MeasurementResultType resultType)
        {
            (this.Instance as IBaseXYGraph).DefineRightAxisResult(resultType);
        }
        
        public void DefineRightAxisResult(MeasurementResultType resultType, TelviRixInputSelection input)
        {
            (this.Instance as IBaseXYGraph).DefineRightAxisResult(resultType, input);
        }
        
        public void ClearRightAxisResult()
        {
            (this.Instance as IBaseXYGraph).ClearRightAxisResult();
        }
        
        public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, MeasurementResultType derivedResultType)
        {
            (this.Instance as IBaseXYGraph).DefineDerivedRightAxisResult(sourceResultType, derivedResultType);
        }
        
        public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultType derivedResultType)
        {
            (this.Instance as IBaseXYGraph).DefineDerivedRightAxisResult(sourceResultType, sourceResultInput, derivedResultType);
        }
        
        public DalleVex.API.GraphAxis XAxis
        {
            get
            {
                return new GraphAxis((this.Instance as IXYGraphSettings).XAxis);
            }
        }
        
        public DalleVex.API.GraphAxis YAxis
        {
            get
            {
                return new GraphAxis((this.Instance as IXYGraphSettings).YAxis);
            }
        }
        
        public bool LegendVisible
        {
            get
            {
                return (this.Instance as IXYGraphSettings).LegendVisible;
            }
            set
            {
                (this.Instance as IXYGraphSettings).LegendVisible = value;
            }
        }
        
        public bool ShowMarkers
        {
            get
            {
                return (this.Instance as IXYGraphSettings).ShowMarkers;
            }
            set
            {
                (this.Instance as IXYGraphSettings).ShowMarkers = value;
            }
        }
        
        public bool ShowXLabels
        {
            get
            {
                return (this.Instance as IXYGraphSettings).ShowXLabels;
            }
            set
            {
                (this.Instance as IXYGraphSettings).ShowXLabels = value;
            }
        }
        
        public bool ShowYLabels
        {
            get
            {
                return (this.Instance as IXYGraphSettings).ShowYLabels;
            }
            set
            {
                (this.Instance as IXYGraphSettings).ShowYLabels = value;
            }
        }
        
        public ShowIndicatorsType ShowIndicators
        {
            get
            {
                return (this.Instance as IXYGraphSettings).ShowIndicators;
            }
            set
            {
                (this.Instance as IXYGraphSettings).ShowIndicators = value;
            }
        }
        
        public int AcquisitionCount
        {
            get
            {
                return (this.Instance as IXYGraphSettings).AcquisitionCount;
            }
        }
        
        public DalleVex.API.NumberOfGraphPoints NumberOfDataPoints
        {
            get
            {
                return (this.Instance as IXYGraphSettings).NumberOfDataPoints;
            }
            set
            {
                (this.Instance as IXYGraphSettings).NumberOfDataPoints = value;
            }
        }
        
        public int NumberOfDataPointsCount
        {
            get
            {
                return (this.Instance as IXYGraphSettings).NumberOfDataPointsCount;
            }
            set
            {
                (this.Instance as IXYGraphSettings).NumberOfDataPointsCount = value;
            }
        }
        
        public int ChannelCount
        {
            get
            {
                return (this.Instance as IXYGraphSettings).ChannelCount;
            }
        }
        
        public string[] ChannelNames
        {
            get
            {
                return (this.Instance as IXYGraphSettings).ChannelNames;
            }
        }
        
        public void FitDataToView()
        {
            (this.Instance as IXYGraphSettings).FitDataToView();
        }
        
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, DalleVex.API.VerticalAxis axis)
        {
            return new XYTraceStyleCollection((this.Instance as IXYGraphSettings).GetTraceStyles(dataType, dataIndex, axis));
        }
        
        public void ClearData(int index)
        {
            (this.Instance as IXYGraphSettings).ClearData(index);
        }
        
        public void ClearData(SourceDataType dataType, int index)
        {
            (this.Instance as IXYGraphSettings).ClearData(dataType, index);
        }
        
        public SourceDataType GetDataType(int index)
        {
            return (this.Instance as IXYGraphSettings).GetDataType(index);
        }
        
        public int GetDataIndex(int index)
        {
            return (this.Instance as IXYGraphSettings).GetDataIndex(index);
        }
        
        public bool IsVisible
        {
            get
            {
                return (this.Instance as IGraph).IsVisible;
            }
        }
        
        public GraphTitle Title
        {
            get
            {
                return new GraphTitle((this.Instance as IGraph).Title);
            }
        }
        
        public DynamicResultGraph Result
        {
            get
            {
                return new DynamicResultGraph((this.Instance as IGraph).Result);
            }
        }
        
        public TelviRixInputSelection Input
        {
            get
            {
                return (this.Instance as IGraph).Input;
            }
        }
        
        public DalleVex.API.MeasurementResultType[] DerivedResultTypes
        {
            get
            {
                return (this.Instance as IGraph).DerivedResultTypes;
            }
        }
        
        public string[] DerivedResultTypeNames
        {
            get
            {
                return (this.Instance as IGraph).DerivedResultTypeNames;
            }
        }
        
        public System.DateTime TimeStamp
        {
            get
            {
                return (this.Instance as IGraph).TimeStamp;
            }
        }
        
        public string Message
        {
            get
            {
                return (this.Instance as IGraph).Message;
            }
        }
        
        public void Show()
        {
            (this.Instance as IGraph).Show();
        }
        
        public void Save(string filename, GraphImageType type)
        {
            (this.Instance as IGraph).Save(filename, type);
        }
        
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            (this.Instance as IGraph).Save(filename, type, width, height);
        }
        
        public void SaveReport(string fileName, ReportExportFormat format)
        {
            (this.Instance as IGraph).SaveReport(fileName, format);
        }
        
        public void CopyToClipboard()
        {
            (this.Instance as IGraph).CopyToClipboard();
        }
        
        public Graph AddDerivedResult(DalleVex.API.MeasurementResultType derivedResultType)
        {
            return new Graph((this.Instance as IGraph).AddDerivedResult(derivedResultType));
        }
        
        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            return new Graph((this.Instance as IGraph).AddDerivedResult(derivedResultTypeName));
        }
        
        public void SetZoomPanToOriginal()
        {
            (this.Instance as IGraph).SetZoomPanToOriginal();
        }
        
        public string Name
        {
            get
            {
                return (this.Instance as ISequenceResultGraph).Name;
            }
            set
            {
                (this.Instance as ISequenceResultGraph).Name = value;
            }
        }
        
        public bool IsValid
        {
            get
            {
                return (this.Instance as ISequenceResultGraph).IsValid;
            }
        }
        
        public DalleVex.API.MeasurementResultType ViewType
        {
            get
            {
                return (this.Instance as ISequenceResultGraph).ViewType;
            }
        }
        
        public bool Checked
        {
            get
            {
                return (this.Instance as ISequenceResultGraph).Checked;
            }
            set
            {
                (this.Instance as ISequenceResultGraph).Checked = value;
            }
        }
        
        public bool IsSource
        {
            get
            {
                return (this.Instance as ISequenceResultGraph).IsSource;
            }
        }
        
        public bool IsDerived
        {
            get
            {
                return (this.Instance as ISequenceResultGraph).IsDerived;
            }
        }
        
        public bool IsDocked
        {
            get
            {
                return (this.Instance as IDockableWindowBase).IsDocked;
            }
        }
        
        public void Dock()
        {
            (this.Instance as IDockableWindowBase).Dock();
        }
        
        public void Undock()
        {
            (this.Instance as IDockableWindowBase).Undock();
        }
        
        public string[] ExportDataSpecifications
        {
            get
            {
                return (this.Instance as IXYGraphExport).ExportDataSpecifications;
            }
        }
        
        public string ExportSpecification
        {
            get
            {
                return (this.Instance as IXYGraphExport).ExportSpecification;
            }
            set
            {
                (this.Instance as IXYGraphExport).ExportSpecification = value;
            }
        }
        
        public XyDataExportSpecification CreateExportSpecification()
        {
            return new XyDataExportSpecification((this.Instance as IXYGraphExport).CreateExportSpecification());
        }
        
        public void ExportData(string fileName, string xUnit, string yUnit)
        {
            (this.Instance as IXYGraphExport).ExportData(fileName, xUnit, yUnit);
        }
        
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            (this.Instance as IXYGraphExport).ExportData(fileName, xUnit, yUnit, dataType, dataIndex);
        }
        
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, DalleVex.API.VerticalAxis axis)
        {
            (this.Instance as IXYGraphExport).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis);
        }
        
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, DalleVex.API.VerticalAxis axis, bool append)
        {
            (this.Instance as IXYGraphExport).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis, append);
        }
        
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            return new XyDataExportSpecification((this.Instance as IXYGraphExport).LoadExportSpecification(fileName, replaceIfExists));
        }
        
        public void ExportData(string fileName, string exportSpecification)
        {
            (this.Instance as IXYGraphExport).ExportData(fileName, exportSpecification);
        }
        
        public XYImportData CreateImportDataObject(string xUnit, string yUnit)
        {
            return new XYImportData((this.Instance as IXYGraphDataImport).CreateImportDataObject(xUnit, yUnit));
        }
        
        public void ImportData(XYImportData importData)
        {
            (this.Instance as IXYGraphDataImport).ImportData(importData.Instance);
        }
        
        public void ImportData(string fileName, DalleVex.API.VerticalAxis axis)
        {
            (this.Instance as IXYGraphDataImport).ImportData(fileName, axis);
        }

        public Graph Source
        {
            get
            {
                return new Graph((this.Instance as IDerivedResult).Source);
            }
        }
    }
}
