using DalleVex.API;
using System;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class WaveformDataGraph
    {
        internal readonly IWaveformDataGraph Instance;

        internal WaveformDataGraph(IWaveformDataGraph instance)
        {
            this.Instance = instance;
        }

        public void ExportWav(string fileName, FileAudioType audioFileType, SavedAcquisitionBitDepthType bitDepth, SourceDataType dataType, int dataIndex, bool replaceFileIfExists)
        {
            this.Instance.ExportWav(fileName, audioFileType, bitDepth, dataType, dataIndex, replaceFileIfExists);
        }
        public bool TrackFirstLimitChannel
        {
            get
            {
                return this.Instance.TrackFirstLimitChannel;
            }
            set
            {
                this.Instance.TrackFirstLimitChannel = value;
            }
        }

        public GraphLimit LowerLimit
        {
            get
            {
                return new GraphLimit(this.Instance.LowerLimit);
            }
        }

        public GraphLimit UpperLimit
        {
            get
            {
                return new GraphLimit(this.Instance.UpperLimit);
            }
        }

        public GraphLimit LowerLimitRight
        {
            get
            {
                return new GraphLimit(this.Instance.LowerLimitRight);
            }
        }

        public GraphLimit UpperLimitRight
        {
            get
            {
                return new GraphLimit(this.Instance.UpperLimitRight);
            }
        }

        public DalleVex.API.FailureConditionType FailureCondition
        {
            get
            {
                return this.Instance.FailureCondition;
            }
            set
            {
                this.Instance.FailureCondition = value;
            }
        }
        public void ClearLimits()
        {
            this.Instance.ClearLimits();
        }
        public bool ShowCursors
        {
            get
            {
                return this.Instance.ShowCursors;
            }
            set
            {
                this.Instance.ShowCursors = value;
            }
        }

        public DalleVex.API.DeltaCursor DeltaCursor
        {
            get
            {
                return new DalleVex.API.DeltaCursor(this.Instance.DeltaCursor);
            }
        }

        public DalleVex.API.XYCursor PrimaryCursor
        {
            get
            {
                return new DalleVex.API.XYCursor(this.Instance.PrimaryCursor);
            }
        }

        public DalleVex.API.XYCursor SecondaryCursor
        {
            get
            {
                return new DalleVex.API.XYCursor(this.Instance.SecondaryCursor);
            }
        }

        public DalleVex.API.GraphAxis LeftAxis
        {
            get
            {
                return new DalleVex.API.GraphAxis(this.Instance.LeftAxis);
            }
        }

        public DalleVex.API.GraphAxis RightAxis
        {
            get
            {
                return new DalleVex.API.GraphAxis(this.Instance.RightAxis);
            }
        }
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return this.Instance.GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
        }
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return this.Instance.GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
        }
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return this.Instance.GetValues(ch, acquisitionNumber, axis);
        }
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return this.Instance.GetValues(ch, acquisitionNumber, axis);
        }
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return this.Instance.GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
        }
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return this.Instance.GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
        }
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return this.Instance.GetText(ch, acquisitionNumber, axis);
        }
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return this.Instance.GetText(ch, acquisitionNumber, axis);
        }
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return this.Instance.GetXValues(ch, acquisitionNumber, axis);
        }
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return this.Instance.GetXValues(ch, acquisitionNumber, axis);
        }
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return this.Instance.GetXValues(ch, acquisitionNumber, xUnit, axis);
        }
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return this.Instance.GetXValues(ch, acquisitionNumber, xUnit, axis);
        }
        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return this.Instance.GetXText(ch, acquisitionNumber, axis);
        }
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return this.Instance.GetXText(ch, acquisitionNumber, axis);
        }
        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return this.Instance.GetXText(ch, acquisitionNumber, xUnit, axis);
        }
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return this.Instance.GetXText(ch, acquisitionNumber, xUnit, axis);
        }
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return this.Instance.GetYValues(ch, acquisitionNumber, axis);
        }
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return this.Instance.GetYValues(ch, acquisitionNumber, axis);
        }
        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return this.Instance.GetYValues(ch, acquisitionNumber, yUnit, axis);
        }
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return this.Instance.GetYValues(ch, acquisitionNumber, yUnit, axis);
        }
        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return this.Instance.GetYText(ch, acquisitionNumber, axis);
        }
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return this.Instance.GetYText(ch, acquisitionNumber, axis);
        }
        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return this.Instance.GetYText(ch, acquisitionNumber, yUnit, axis);
        }
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return this.Instance.GetYText(ch, acquisitionNumber, yUnit, axis);
        }
        public DalleVex.API.XYValues GetData(SourceDataType dataType, int dataIndex)
        {
            return new DalleVex.API.XYValues(this.Instance.GetData(dataType, dataIndex));
        }
        public DalleVex.API.XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
        {
            return new DalleVex.API.XYValues(this.Instance.GetData(dataType, dataIndex, numberOfGraphPoints, pointCount));
        }
        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            return this.Instance.HasDataOnAxis(dataType, dataIndex, axis);
        }

        public VerticalAxis VerticalAxisType
        {
            get
            {
                return this.Instance.VerticalAxisType;
            }
        }
        public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return this.Instance.GetValues(ch, xUnit, yUnit, axis);
        }
        public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return this.Instance.GetValues(ch, xUnit, yUnit, axis);
        }
        public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return this.Instance.GetValues(ch, axis);
        }
        public GraphPoint[] GetValues(int ch, VerticalAxis axis)
        {
            return this.Instance.GetValues(ch, axis);
        }
        public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return this.Instance.GetText(ch, xUnit, yUnit, axis);
        }
        public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return this.Instance.GetText(ch, xUnit, yUnit, axis);
        }
        public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
        {
            return this.Instance.GetText(ch, axis);
        }
        public GraphStringPoint[] GetText(int ch, VerticalAxis axis)
        {
            return this.Instance.GetText(ch, axis);
        }
        public double[] GetXValues(int ch, VerticalAxis axis)
        {
            return this.Instance.GetXValues(ch, axis);
        }
        public double[] GetXValues(int ch, string unit, VerticalAxis axis)
        {
            return this.Instance.GetXValues(ch, unit, axis);
        }
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return this.Instance.GetXValues(ch, axis);
        }
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return this.Instance.GetXValues(ch, unit, axis);
        }
        public string[] GetXText(int ch, VerticalAxis axis)
        {
            return this.Instance.GetXText(ch, axis);
        }
        public string[] GetXText(int ch, string unit, VerticalAxis axis)
        {
            return this.Instance.GetXText(ch, unit, axis);
        }
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
        {
            return this.Instance.GetXText(ch, axis);
        }
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return this.Instance.GetXText(ch, unit, axis);
        }
        public double[] GetYValues(int ch, VerticalAxis axis)
        {
            return this.Instance.GetYValues(ch, axis);
        }
        public double[] GetYValues(int ch, string unit, VerticalAxis axis)
        {
            return this.Instance.GetYValues(ch, unit, axis);
        }
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return this.Instance.GetYValues(ch, axis);
        }
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return this.Instance.GetYValues(ch, unit, axis);
        }
        public string[] GetYText(int ch, VerticalAxis axis)
        {
            return this.Instance.GetYText(ch, axis);
        }
        public string[] GetYText(int ch, string unit, VerticalAxis axis)
        {
            return this.Instance.GetYText(ch, unit, axis);
        }
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
        {
            return this.Instance.GetYText(ch, axis);
        }
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return this.Instance.GetYText(ch, unit, axis);
        }
        public double[] GetAllXValues(int ch, VerticalAxis axis)
        {
            return this.Instance.GetAllXValues(ch, axis);
        }
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
        {
            return this.Instance.GetAllXValues(ch, unit, axis);
        }
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return this.Instance.GetAllXValues(ch, axis);
        }
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return this.Instance.GetAllXValues(ch, unit, axis);
        }
        public double[] GetAllYValues(int ch, VerticalAxis axis)
        {
            return this.Instance.GetAllYValues(ch, axis);
        }
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
        {
            return this.Instance.GetAllYValues(ch, unit, axis);
        }
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return this.Instance.GetAllYValues(ch, axis);
        }
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return this.Instance.GetAllYValues(ch, unit, axis);
        }
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex)
        {
            this.Instance.ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex);
        }
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            this.Instance.ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis);
        }
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            this.Instance.ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis, append);
        }
        public void SetChannelVisible(InputChannelIndex ch, bool visible)
        {
            this.Instance.SetChannelVisible(ch, visible);
        }
        public void SetChannelVisible(int ch, bool visible)
        {
            this.Instance.SetChannelVisible(ch, visible);
        }
        public bool GetChannelVisible(InputChannelIndex ch)
        {
            return this.Instance.GetChannelVisible(ch);
        }
        public bool GetChannelVisible(int ch)
        {
            return this.Instance.GetChannelVisible(ch);
        }
        public void DefineRightAxisResult(MeasurementResultType resultType)
        {
            this.Instance.DefineRightAxisResult(resultType);
        }
        public void DefineRightAxisResult(MeasurementResultType resultType, TelviRixInputSelection input)
        {
            this.Instance.DefineRightAxisResult(resultType, input);
        }
        public void ClearRightAxisResult()
        {
            this.Instance.ClearRightAxisResult();
        }
        public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, MeasurementResultType derivedResultType)
        {
            this.Instance.DefineDerivedRightAxisResult(sourceResultType, derivedResultType);
        }
        public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultType derivedResultType)
        {
            this.Instance.DefineDerivedRightAxisResult(sourceResultType, sourceResultInput, derivedResultType);
        }
        public bool IsRightAxisResultDefined
        {
            get
            {
                return this.Instance.IsRightAxisResultDefined;
            }
        }

        public DalleVex.API.DynamicResultGraph RightAxisResult
        {
            get
            {
                return new DalleVex.API.DynamicResultGraph(this.Instance.RightAxisResult);
            }
        }

        public bool IsRightAxisResult
        {
            get
            {
                return this.Instance.IsRightAxisResult;
            }
        }

        public DalleVex.API.GraphAxis XAxis
        {
            get
            {
                return new DalleVex.API.GraphAxis(this.Instance.XAxis);
            }
        }

        public DalleVex.API.GraphAxis YAxis
        {
            get
            {
                return new DalleVex.API.GraphAxis(this.Instance.YAxis);
            }
        }

        public bool LegendVisible
        {
            get
            {
                return this.Instance.LegendVisible;
            }
            set
            {
                this.Instance.LegendVisible = value;
            }
        }
        public bool ShowMarkers
        {
            get
            {
                return this.Instance.ShowMarkers;
            }
            set
            {
                this.Instance.ShowMarkers = value;
            }
        }
        public bool ShowXLabels
        {
            get
            {
                return this.Instance.ShowXLabels;
            }
            set
            {
                this.Instance.ShowXLabels = value;
            }
        }
        public bool ShowYLabels
        {
            get
            {
                return this.Instance.ShowYLabels;
            }
            set
            {
                this.Instance.ShowYLabels = value;
            }
        }
        public DalleVex.API.ShowIndicatorsType ShowIndicators
        {
            get
            {
                return this.Instance.ShowIndicators;
            }
            set
            {
                this.Instance.ShowIndicators = value;
            }
        }
        public int AcquisitionCount
        {
            get
            {
                return this.Instance.AcquisitionCount;
            }
        }
        public DalleVex.API.NumberOfGraphPoints NumberOfDataPoints
        {
            get
            {
                return this.Instance.NumberOfDataPoints;
            }
            set
            {
                this.Instance.NumberOfDataPoints = value;
            }
        }
        public int NumberOfDataPointsCount
        {
            get
            {
                return this.Instance.NumberOfDataPointsCount;
            }
            set
            {
                this.Instance.NumberOfDataPointsCount = value;
            }
        }
        public int ChannelCount
        {
            get
            {
                return this.Instance.ChannelCount;
            }
        }
        public string[] ChannelNames
        {
            get
            {
                return this.Instance.ChannelNames;
            }
        }
        public void FitDataToView()
        {
            this.Instance.FitDataToView();
        }
        public DalleVex.API.XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            return new DalleVex.API.XYTraceStyleCollection(this.Instance.GetTraceStyles(dataType, dataIndex, axis));
        }
        public void ClearData(int index)
        {
            this.Instance.ClearData(index);
        }
        public void ClearData(SourceDataType dataType, int index)
        {
            this.Instance.ClearData(dataType, index);
        }
        public SourceDataType GetDataType(int index)
        {
            return this.Instance.GetDataType(index);
        }
        public int GetDataIndex(int index)
        {
            return this.Instance.GetDataIndex(index);
        }
        public bool IsVisible
        {
            get
            {
                return this.Instance.IsVisible;
            }
        }

        public DalleVex.API.GraphTitle Title
        {
            get
            {
                return new DalleVex.API.GraphTitle(this.Instance.Title);
            }
        }

        public DalleVex.API.DynamicResultGraph Result
        {
            get
            {
                return new DalleVex.API.DynamicResultGraph(this.Instance.Result);
            }
        }

        public DalleVex.API.TelviRixInputSelection Input
        {
            get
            {
                return this.Instance.Input;
            }
        }
        public MeasurementResultType[] DerivedResultTypes
        {
            get
            {
                return this.Instance.DerivedResultTypes;
            }
        }
        public string[] DerivedResultTypeNames
        {
            get
            {
                return this.Instance.DerivedResultTypeNames;
            }
        }
        public System.DateTime TimeStamp
        {
            get
            {
                return this.Instance.TimeStamp;
            }
        }
        public string Message
        {
            get
            {
                return this.Instance.Message;
            }
        }
        public void Show()
        {
            this.Instance.Show();
        }
        public void Save(string filename, GraphImageType type)
        {
            this.Instance.Save(filename, type);
        }
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            this.Instance.Save(filename, type, width, height);
        }
        public void SaveReport(string fileName, ReportExportFormat format)
        {
            this.Instance.SaveReport(fileName, format);
        }
        public void CopyToClipboard()
        {
            this.Instance.CopyToClipboard();
        }
        public DalleVex.API.Graph AddDerivedResult(MeasurementResultType derivedResultType)
        {
            return new DalleVex.API.Graph(this.Instance.AddDerivedResult(derivedResultType));
        }
        public DalleVex.API.Graph AddDerivedResult(string derivedResultTypeName)
        {
            return new DalleVex.API.Graph(this.Instance.AddDerivedResult(derivedResultTypeName));
        }
        public void SetZoomPanToOriginal()
        {
            this.Instance.SetZoomPanToOriginal();
        }
        public string Name
        {
            get
            {
                return this.Instance.Name;
            }
            set
            {
                this.Instance.Name = value;
            }
        }

        public bool IsValid
        {
            get
            {
                return this.Instance.IsValid;
            }
        }

        public MeasurementResultType ViewType
        {
            get
            {
                return this.Instance.ViewType;
            }
        }
        public bool Checked
        {
            get
            {
                return this.Instance.Checked;
            }
            set
            {
                this.Instance.Checked = value;
            }
        }
        public bool IsSource
        {
            get
            {
                return this.Instance.IsSource;
            }
        }
        public bool IsDerived
        {
            get
            {
                return this.Instance.IsDerived;
            }
        }
        public bool IsDocked
        {
            get
            {
                return this.Instance.IsDocked;
            }
        }
        public void Dock()
        {
            this.Instance.Dock();
        }
        public void Undock()
        {
            this.Instance.Undock();
        }
        public string[] ExportDataSpecifications
        {
            get
            {
                return this.Instance.ExportDataSpecifications;
            }
        }
        public string ExportSpecification
        {
            get
            {
                return this.Instance.ExportSpecification;
            }
            set
            {
                this.Instance.ExportSpecification = value;
            }
        }

        public DalleVex.API.XyDataExportSpecification CreateExportSpecification()
        {
            return new DalleVex.API.XyDataExportSpecification(this.Instance.CreateExportSpecification());
        }
        public void ExportData(string fileName, string xUnit, string yUnit)
        {
            this.Instance.ExportData(fileName, xUnit, yUnit);
        }
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            this.Instance.ExportData(fileName, xUnit, yUnit, dataType, dataIndex);
        }
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            this.Instance.ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis);
        }
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            this.Instance.ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis, append);
        }
        public DalleVex.API.XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            return new DalleVex.API.XyDataExportSpecification(this.Instance.LoadExportSpecification(fileName, replaceIfExists));
        }
        public void ExportData(string fileName, string exportSpecification)
        {
            this.Instance.ExportData(fileName, exportSpecification);
        }

        public DalleVex.API.XYImportData CreateImportDataObject(string xUnit, string yUnit)
        {
            return new DalleVex.API.XYImportData(this.Instance.CreateImportDataObject(xUnit, yUnit));
        }
        public void ImportData(DalleVex.API.XYImportData importData)
        {
            this.Instance.ImportData(importData.Instance);
        }
        public void ImportData(string fileName, VerticalAxis axis)
        {
            this.Instance.ImportData(fileName, axis);
        }
    }
}
