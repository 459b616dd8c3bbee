using System;
using API = DalleVex.API;

namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class RegulatedFrequencySweepRegulationSettings
	{
		internal readonly IRegulatedFrequencySweepRegulationSettings Instance;
		internal RegulatedFrequencySweepRegulationSettings( IRegulatedFrequencySweepRegulationSettings instance )
		{
			Instance = instance;
		}
		public bool MeasureAllChannels
		{
			get => Instance.MeasureAllChannels;
			set => Instance.MeasureAllChannels = value;
		}
		public RegulationTarget TargetType
		{
			get => ((ITargetChannelRegulationSettings)Instance).TargetType;
			set => ((ITargetChannelRegulationSettings)Instance).TargetType = value;
		}
		public DoubleSetting TargetValue => new DoubleSetting( ((ITargetChannelRegulationSettings)Instance).TargetValue );
		public RegulationSource AdjustSource
		{
			get => ((ITargetChannelRegulationSettings)Instance).AdjustSource;
			set => ((ITargetChannelRegulationSettings)Instance).AdjustSource = value;
		}
		public DoubleSetting StartValue => new DoubleSetting( ((ITargetChannelRegulationSettings)Instance).StartValue );
		public DoubleSetting StopValue => new DoubleSetting( ((ITargetChannelRegulationSettings)Instance).StopValue );
		public InputChannelIndex TargetChannel
		{
			get => ((ITargetChannelRegulationSettings)Instance).TargetChannel;
			set => ((ITargetChannelRegulationSettings)Instance).TargetChannel = value;
		}
		public Int32 InitialSteps
		{
			get => ((ITargetChannelRegulationSettings)Instance).InitialSteps;
			set => ((ITargetChannelRegulationSettings)Instance).InitialSteps = value;
		}
		public TelviRixInputSelection RegulationInput
		{
			get => ((ITargetChannelRegulationSettings)Instance).RegulationInput;
			set => ((ITargetChannelRegulationSettings)Instance).RegulationInput = value;
		}
	}
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class RegulatedFrequencySweepSettlingParametersCollection
	{
		internal readonly IRegulatedFrequencySweepSettlingParametersCollection Instance;
		internal RegulatedFrequencySweepSettlingParametersCollection( IRegulatedFrequencySweepSettlingParametersCollection instance )
		{
			Instance = instance;
		}
		public SettlingParameters Level => new SettlingParameters( Instance.Level );
		public SettlingParameters RmsLevelAcPlusDc => new SettlingParameters( Instance.RmsLevelAcPlusDc );
		public SettlingParameters ThdN => new SettlingParameters( Instance.ThdN );
	}
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class RegulationSettings
	{
		internal readonly IRegulationSettings Instance;
		internal RegulationSettings( IRegulationSettings instance )
		{
			Instance = instance;
		}
		public RegulationTargetChannel TargetChannelType
		{
			get => Instance.TargetChannelType;
			set => Instance.TargetChannelType = value;
		}
		public RegulationTargetValueType TargetValueType
		{
			get => Instance.TargetValueType;
			set => Instance.TargetValueType = value;
		}
		public RegulationTarget TargetType
		{
			get => ((ITargetChannelRegulationSettings)Instance).TargetType;
			set => ((ITargetChannelRegulationSettings)Instance).TargetType = value;
		}
		public DoubleSetting TargetValue => new DoubleSetting( ((ITargetChannelRegulationSettings)Instance).TargetValue );
		public RegulationSource AdjustSource
		{
			get => ((ITargetChannelRegulationSettings)Instance).AdjustSource;
			set => ((ITargetChannelRegulationSettings)Instance).AdjustSource = value;
		}
		public DoubleSetting StartValue => new DoubleSetting( ((ITargetChannelRegulationSettings)Instance).StartValue );
		public DoubleSetting StopValue => new DoubleSetting( ((ITargetChannelRegulationSettings)Instance).StopValue );
		public InputChannelIndex TargetChannel
		{
			get => ((ITargetChannelRegulationSettings)Instance).TargetChannel;
			set => ((ITargetChannelRegulationSettings)Instance).TargetChannel = value;
		}
		public Int32 InitialSteps
		{
			get => ((ITargetChannelRegulationSettings)Instance).InitialSteps;
			set => ((ITargetChannelRegulationSettings)Instance).InitialSteps = value;
		}
		public TelviRixInputSelection RegulationInput
		{
			get => ((ITargetChannelRegulationSettings)Instance).RegulationInput;
			set => ((ITargetChannelRegulationSettings)Instance).RegulationInput = value;
		}
	}
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class RelativeLevelXYGraph
	{
		internal readonly IRelativeLevelXYGraph Instance;
		internal RelativeLevelXYGraph( IRelativeLevelXYGraph instance )
		{
			Instance = instance;
		}
		public DoubleSetting ReferenceFrequency => new DoubleSetting( Instance.ReferenceFrequency );
		public RelativeDataMode DataMode
		{
			get => Instance.DataMode;
			set => Instance.DataMode = value;
		}
		public DoubleSetting MinLimitFrequency => new DoubleSetting( Instance.MinLimitFrequency );
		public DoubleSetting MaxLimitFrequency => new DoubleSetting( Instance.MaxLimitFrequency );
		public GraphPoint[] GetValues(InputChannelIndex ch, Int32 acquisitionNumber, String xUnit, String yUnit, VerticalAxis axis) => ((IXYGraph)Instance).GetValues( ch, acquisitionNumber, xUnit, yUnit, axis );
		public GraphPoint[] GetValues(Int32 ch, Int32 acquisitionNumber, String xUnit, String yUnit, VerticalAxis axis) => ((IXYGraph)Instance).GetValues( ch, acquisitionNumber, xUnit, yUnit, axis );
		public GraphPoint[] GetValues(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis) => ((IXYGraph)Instance).GetValues( ch, acquisitionNumber, axis );
		public GraphPoint[] GetValues(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis) => ((IXYGraph)Instance).GetValues( ch, acquisitionNumber, axis );
		public GraphStringPoint[] GetText(InputChannelIndex ch, Int32 acquisitionNumber, String xUnit, String yUnit, VerticalAxis axis) => ((IXYGraph)Instance).GetText( ch, acquisitionNumber, xUnit, yUnit, axis );
		public GraphStringPoint[] GetText(Int32 ch, Int32 acquisitionNumber, String xUnit, String yUnit, VerticalAxis axis) => ((IXYGraph)Instance).GetText( ch, acquisitionNumber, xUnit, yUnit, axis );
		public GraphStringPoint[] GetText(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis) => ((IXYGraph)Instance).GetText( ch, acquisitionNumber, axis );
		public GraphStringPoint[] GetText(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis) => ((IXYGraph)Instance).GetText( ch, acquisitionNumber, axis );
		public Double[] GetXValues(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis) => ((IXYGraph)Instance).GetXValues( ch, acquisitionNumber, axis );
		public Double[] GetXValues(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis) => ((IXYGraph)Instance).GetXValues( ch, acquisitionNumber, axis );
		public Double[] GetXValues(Int32 ch, Int32 acquisitionNumber, String xUnit, VerticalAxis axis) => ((IXYGraph)Instance).GetXValues( ch, acquisitionNumber, xUnit, axis );
		public Double[] GetXValues(InputChannelIndex ch, Int32 acquisitionNumber, String xUnit, VerticalAxis axis) => ((IXYGraph)Instance).GetXValues( ch, acquisitionNumber, xUnit, axis );
		public String[] GetXText(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis) => ((IXYGraph)Instance).GetXText( ch, acquisitionNumber, axis );
		public String[] GetXText(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis) => ((IXYGraph)Instance).GetXText( ch, acquisitionNumber, axis );
		public String[] GetXText(Int32 ch, Int32 acquisitionNumber, String xUnit, VerticalAxis axis) => ((IXYGraph)Instance).GetXText( ch, acquisitionNumber, xUnit, axis );
		public String[] GetXText(InputChannelIndex ch, Int32 acquisitionNumber, String xUnit, VerticalAxis axis) => ((IXYGraph)Instance).GetXText( ch, acquisitionNumber, xUnit, axis );
		public Double[] GetYValues(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis) => ((IXYGraph)Instance).GetYValues( ch, acquisitionNumber, axis );
		public Double[] GetYValues(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis) => ((IXYGraph)Instance).GetYValues( ch, acquisitionNumber, axis );
		public Double[] GetYValues(Int32 ch, Int32 acquisitionNumber, String yUnit, VerticalAxis axis) => ((IXYGraph)Instance).GetYValues( ch, acquisitionNumber, yUnit, axis );
		public Double[] GetYValues(InputChannelIndex ch, Int32 acquisitionNumber, String yUnit, VerticalAxis axis) => ((IXYGraph)Instance).GetYValues( ch, acquisitionNumber, yUnit, axis );
		public String[] GetYText(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis) => ((IXYGraph)Instance).GetYText( ch, acquisitionNumber, axis );
		public String[] GetYText(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis) => ((IXYGraph)Instance).GetYText( ch, acquisitionNumber, axis );
		public String[] GetYText(Int32 ch, Int32 acquisitionNumber, String yUnit, VerticalAxis axis) => ((IXYGraph)Instance).GetYText( ch, acquisitionNumber, yUnit, axis );
		public String[] GetYText(InputChannelIndex ch, Int32 acquisitionNumber, String yUnit, VerticalAxis axis) => ((IXYGraph)Instance).GetYText( ch, acquisitionNumber, yUnit, axis );
		public XYValues GetData(SourceDataType dataType, Int32 dataIndex) => new XYValues( ((IXYGraph)Instance).GetData( dataType, dataIndex ) );
		public XYValues GetData(SourceDataType dataType, Int32 dataIndex, NumberOfGraphPoints numberOfGraphPoints, Int32 pointCount) => new XYValues( ((IXYGraph)Instance).GetData( dataType, dataIndex, numberOfGraphPoints, pointCount ) );
		public Boolean HasDataOnAxis(SourceDataType dataType, Int32 dataIndex, VerticalAxis axis) => ((IXYGraph)Instance).HasDataOnAxis( dataType, dataIndex, axis );
		public Boolean TrackFirstLimitChannel
		{
			get => ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel;
			set => ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel = value;
		}
		public GraphLimit LowerLimit => new GraphLimit( ((IXYGraphWithLimits)Instance).LowerLimit );
		public GraphLimit UpperLimit => new GraphLimit( ((IXYGraphWithLimits)Instance).UpperLimit );
		public GraphLimit LowerLimitRight => new GraphLimit( ((IXYGraphWithLimits)Instance).LowerLimitRight );
		public GraphLimit UpperLimitRight => new GraphLimit( ((IXYGraphWithLimits)Instance).UpperLimitRight );
		public FailureConditionType FailureCondition
		{
			get => ((IXYGraphWithLimits)Instance).FailureCondition;
			set => ((IXYGraphWithLimits)Instance).FailureCondition = value;
		}
		public void ClearLimits() => ((IXYGraphWithLimits)Instance).ClearLimits();
		public Boolean ShowCursors
		{
			get => ((IBaseXYGraph)Instance).ShowCursors;
			set => ((IBaseXYGraph)Instance).ShowCursors = value;
		}
		public DeltaCursor DeltaCursor => new DeltaCursor( ((IBaseXYGraph)Instance).DeltaCursor );
		public XYCursor PrimaryCursor => new XYCursor( ((IBaseXYGraph)Instance).PrimaryCursor );
		public XYCursor SecondaryCursor => new XYCursor( ((IBaseXYGraph)Instance).SecondaryCursor );
		public GraphAxis LeftAxis => new GraphAxis( ((IBaseXYGraph)Instance).LeftAxis );
		public GraphAxis RightAxis => new GraphAxis( ((IBaseXYGraph)Instance).RightAxis );
		public Boolean IsRightAxisResultDefined => ((IBaseXYGraph)Instance).IsRightAxisResultDefined;
		public DynamicResultGraph RightAxisResult => new DynamicResultGraph( ((IBaseXYGraph)Instance).RightAxisResult );
		public Boolean IsRightAxisResult => ((IBaseXYGraph)Instance).IsRightAxisResult;
		public VerticalAxis VerticalAxisType => ((IBaseXYGraph)Instance).VerticalAxisType;
		public GraphPoint[] GetValues(InputChannelIndex ch, String xUnit, String yUnit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetValues( ch, xUnit, yUnit, axis );
		public GraphPoint[] GetValues(Int32 ch, String xUnit, String yUnit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetValues( ch, xUnit, yUnit, axis );
		public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetValues( ch, axis );
		public GraphPoint[] GetValues(Int32 ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetValues( ch, axis );
		public GraphStringPoint[] GetText(InputChannelIndex ch, String xUnit, String yUnit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetText( ch, xUnit, yUnit, axis );
		public GraphStringPoint[] GetText(Int32 ch, String xUnit, String yUnit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetText( ch, xUnit, yUnit, axis );
		public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetText( ch, axis );
		public GraphStringPoint[] GetText(Int32 ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetText( ch, axis );
		public Double[] GetXValues(Int32 ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetXValues( ch, axis );
		public Double[] GetXValues(Int32 ch, String unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetXValues( ch, unit, axis );
		public Double[] GetXValues(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetXValues( ch, axis );
		public Double[] GetXValues(InputChannelIndex ch, String unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetXValues( ch, unit, axis );
		public String[] GetXText(Int32 ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetXText( ch, axis );
		public String[] GetXText(Int32 ch, String unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetXText( ch, unit, axis );
		public String[] GetXText(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetXText( ch, axis );
		public String[] GetXText(InputChannelIndex ch, String unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetXText( ch, unit, axis );
		public Double[] GetYValues(Int32 ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetYValues( ch, axis );
		public Double[] GetYValues(Int32 ch, String unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetYValues( ch, unit, axis );
		public Double[] GetYValues(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetYValues( ch, axis );
		public Double[] GetYValues(InputChannelIndex ch, String unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetYValues( ch, unit, axis );
		public String[] GetYText(Int32 ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetYText( ch, axis );
		public String[] GetYText(Int32 ch, String unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetYText( ch, unit, axis );
		public String[] GetYText(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetYText( ch, axis );
		public String[] GetYText(InputChannelIndex ch, String unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetYText( ch, unit, axis );
		public Double[] GetAllXValues(Int32 ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetAllXValues( ch, axis );
		public Double[] GetAllXValues(Int32 ch, String unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetAllXValues( ch, unit, axis );
		public Double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetAllXValues( ch, axis );
		public Double[] GetAllXValues(InputChannelIndex ch, String unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetAllXValues( ch, unit, axis );
		public Double[] GetAllYValues(Int32 ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetAllYValues( ch, axis );
		public Double[] GetAllYValues(Int32 ch, String unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetAllYValues( ch, unit, axis );
		public Double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetAllYValues( ch, axis );
		public Double[] GetAllYValues(InputChannelIndex ch, String unit, VerticalAxis axis) => ((IBaseXYGraph)Instance).GetAllYValues( ch, unit, axis );
		public void ExportData(String fileName, String exportSpecification, Boolean[] selectedChannels, SourceDataType dataType, Int32 dataIndex) => ((IBaseXYGraph)Instance).ExportData( fileName, exportSpecification, selectedChannels, dataType, dataIndex );
		public void ExportData(String fileName, String exportSpecification, Boolean[] selectedChannels, SourceDataType dataType, Int32 dataIndex, VerticalAxis axis) => ((IBaseXYGraph)Instance).ExportData( fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis );
		public void ExportData(String fileName, String exportSpecification, Boolean[] selectedChannels, SourceDataType dataType, Int32 dataIndex, VerticalAxis axis, Boolean append) => ((IBaseXYGraph)Instance).ExportData( fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis, append );
		public void SetChannelVisible(InputChannelIndex ch, Boolean visible) => ((IBaseXYGraph)Instance).SetChannelVisible( ch, visible );
		public void SetChannelVisible(Int32 ch, Boolean visible) => ((IBaseXYGraph)Instance).SetChannelVisible( ch, visible );
		public Boolean GetChannelVisible(InputChannelIndex ch) => ((IBaseXYGraph)Instance).GetChannelVisible( ch );
		public Boolean GetChannelVisible(Int32 ch) => ((IBaseXYGraph)Instance).GetChannelVisible( ch );
		public void DefineRightAxisResult(MeasurementResultType resultType) => ((IBaseXYGraph)Instance).DefineRightAxisResult( resultType );
		public void DefineRightAxisResult(MeasurementResultType resultType, TelviRixInputSelection input) => ((IBaseXYGraph)Instance).DefineRightAxisResult( resultType, input );
		public void ClearRightAxisResult() => ((IBaseXYGraph)Instance).ClearRightAxisResult();
		public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, MeasurementResultType derivedResultType) => ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult( sourceResultType, derivedResultType );
		public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultType derivedResultType) => ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult( sourceResultType, sourceResultInput, derivedResultType );
		public GraphAxis XAxis => new GraphAxis( ((IXYGraphSettings)Instance).XAxis );
		public GraphAxis YAxis => new GraphAxis( ((IXYGraphSettings)Instance).YAxis );
		public Boolean LegendVisible
		{
			get => ((IXYGraphSettings)Instance).LegendVisible;
			set => ((IXYGraphSettings)Instance).LegendVisible = value;
		}
		public Boolean ShowMarkers
		{
			get => ((IXYGraphSettings)Instance).ShowMarkers;
			set => ((IXYGraphSettings)Instance).ShowMarkers = value;
		}
		public Boolean ShowXLabels
		{
			get => ((IXYGraphSettings)Instance).ShowXLabels;
			set => ((IXYGraphSettings)Instance).ShowXLabels = value;
		}
		public Boolean ShowYLabels
		{
			get => ((IXYGraphSettings)Instance).ShowYLabels;
			set => ((IXYGraphSettings)Instance).ShowYLabels = value;
		}
		public ShowIndicatorsType ShowIndicators
		{
			get => ((IXYGraphSettings)Instance).ShowIndicators;
			set => ((IXYGraphSettings)Instance).ShowIndicators = value;
		}
		public Int32 AcquisitionCount => ((IXYGraphSettings)Instance).AcquisitionCount;
		public NumberOfGraphPoints NumberOfDataPoints
		{
			get => ((IXYGraphSettings)Instance).NumberOfDataPoints;
			set => ((IXYGraphSettings)Instance).NumberOfDataPoints = value;
		}
		public Int32 NumberOfDataPointsCount
		{
			get => ((IXYGraphSettings)Instance).NumberOfDataPointsCount;
			set => ((IXYGraphSettings)Instance).NumberOfDataPointsCount = value;
		}
		public Int32 ChannelCount => ((IXYGraphSettings)Instance).ChannelCount;
		public System.String[] ChannelNames => ((IXYGraphSettings)Instance).ChannelNames;
		public void FitDataToView() => ((IXYGraphSettings)Instance).FitDataToView();
		public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, Int32 dataIndex, VerticalAxis axis) => new XYTraceStyleCollection( ((IXYGraphSettings)Instance).GetTraceStyles( dataType, dataIndex, axis ) );
		public void ClearData(Int32 index) => ((IXYGraphSettings)Instance).ClearData( index );
		public void ClearData(SourceDataType dataType, Int32 index) => ((IXYGraphSettings)Instance).ClearData( dataType, index );
		public SourceDataType GetDataType(Int32 index) => ((IXYGraphSettings)Instance).GetDataType( index );
		public Int32 GetDataIndex(Int32 index) => ((IXYGraphSettings)Instance).GetDataIndex( index );
		public Boolean IsVisible => ((IGraph)Instance).IsVisible;
		public GraphTitle Title => new GraphTitle( ((IGraph)Instance).Title );
		public DynamicResultGraph Result => new DynamicResultGraph( ((IGraph)Instance).Result );
		public TelviRixInputSelection Input => ((IGraph)Instance).Input;
		public MeasurementResultType[] DerivedResultTypes => ((IGraph)Instance).DerivedResultTypes;
		public System.String[] DerivedResultTypeNames => ((IGraph)Instance).DerivedResultTypeNames;
		public System.DateTime TimeStamp => ((IGraph)Instance).TimeStamp;
		public System.String Message => ((IGraph)Instance).Message;
		public void Show() => ((IGraph)Instance).Show();
		public void Save(System.String filename, GraphImageType type) => ((IGraph)Instance).Save( filename, type );
		public void Save(System.String filename, GraphImageType type, Int32 width, Int32 height) => ((IGraph)Instance).Save( filename, type, width, height );
		public void SaveReport(System.String fileName, ReportExportFormat format) => ((IGraph)Instance).SaveReport( fileName, format );
		public void CopyToClipboard() => ((IGraph)Instance).CopyToClipboard();
		public Graph AddDerivedResult(MeasurementResultType derivedResultType) => new Graph( ((IGraph)Instance).AddDerivedResult( derivedResultType ) );
		public Graph AddDerivedResult(System.String derivedResultTypeName) => new Graph( ((IGraph)Instance).AddDerivedResult( derivedResultTypeName ) );
		public void SetZoomPanToOriginal() => ((IGraph)Instance).SetZoomPanToOriginal();
		public System.String Name
		{
			get => ((ISequenceResultGraph)Instance).Name;
			set => ((ISequenceResultGraph)Instance).Name = value;
		}
		public System.Boolean IsValid => ((ISequenceResultGraph)Instance).IsValid;
		public MeasurementResultType ViewType => ((ISequenceResultGraph)Instance).ViewType;
		public System.Boolean Checked
		{
			get => ((ISequenceResultGraph)Instance).Checked;
			set => ((ISequenceResultGraph)Instance).Checked = value;
		}
		public Boolean IsSource => ((ISequenceResultGraph)Instance).IsSource;
		public Boolean IsDerived => ((ISequenceResultGraph)Instance).IsDerived;
		public Boolean IsDocked => ((IDockableWindowBase)Instance).IsDocked;
		public void Dock() => ((IDockableWindowBase)Instance).Dock();
		public void Undock() => ((IDockableWindowBase)Instance).Undock();
		public System.String[] ExportDataSpecifications => ((IXYGraphExport)Instance).ExportDataSpecifications;
		public System.String ExportSpecification
		{
			get => ((IXYGraphExport)Instance).ExportSpecification;
			set => ((IXYGraphExport)Instance).ExportSpecification = value;
		}
		public XyDataExportSpecification CreateExportSpecification() => new XyDataExportSpecification( ((IXYGraphExport)Instance).CreateExportSpecification() );
		public void ExportData(System.String fileName, System.String xUnit, System.String yUnit) => ((IXYGraphExport)Instance).ExportData( fileName, xUnit, yUnit );
		public void ExportData(System.String fileName, System.String xUnit, System.String yUnit, SourceDataType dataType, Int32 dataIndex) => ((IXYGraphExport)Instance).ExportData( fileName, xUnit, yUnit, dataType, dataIndex );
		public void ExportData(System.String fileName, System.String xUnit, System.String yUnit, SourceDataType dataType, Int32 dataIndex, VerticalAxis axis) => ((IXYGraphExport)Instance).ExportData( fileName, xUnit, yUnit, dataType, dataIndex, axis );
		public void ExportData(System.String fileName, System.String xUnit, System.String yUnit, SourceDataType dataType, Int32 dataIndex, VerticalAxis axis, Boolean append) => ((IXYGraphExport)Instance).ExportData( fileName, xUnit, yUnit, dataType, dataIndex, axis, append );
		public XyDataExportSpecification LoadExportSpecification(System.String fileName, Boolean replaceIfExists) => new XyDataExportSpecification( ((IXYGraphExport)Instance).LoadExportSpecification( fileName, replaceIfExists ) );
		public void ExportData(System.String fileName, System.String exportSpecification) => ((IXYGraphExport)Instance).ExportData( fileName, exportSpecification );
		public XYImportData CreateImportDataObject(System.String xUnit, System.String yUnit) => new XYImportData( ((IXYGraphDataImport)Instance).CreateImportDataObject( xUnit, yUnit ) );
		public void ImportData(XYImportData importData) => ((IXYGraphDataImport)Instance).ImportData( importData.Instance );
		public void ImportData(System.String fileName, VerticalAxis axis) => ((IXYGraphDataImport)Instance).ImportData( fileName, axis );
	}
}
