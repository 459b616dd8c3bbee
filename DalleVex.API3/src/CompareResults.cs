/*
 * Two COM-visible wrapper classes, one for a comparison graph result and one for a comparison
 * meter result, each hold an internal reference to an interface object from the API namespace.
 * Every member forwards to that object. Enum arguments and results are cast by number between this
 * namespace's enums and the API ones. Measurement result types go through conversion helpers
 * instead, and colors through ToAP and ToColor. Objects that come back are wrapped in new wrapper
 * instances, so callers never touch the inner interfaces.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace DalleVex.API3
{
	/// <summary>
	/// AutoDual builds the COM class interface from the public members in the order they are
	/// declared, so reordering or inserting members changes that interface for early-bound COM
	/// clients.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class CompareLevelAndDistortionResult
	{
		/// <summary>
		/// Every member reads this reference and nothing else, so all state belongs to the wrapped
		/// object. The wrapper holds no copies and no caches.
		/// </summary>
		internal API.ICompareLevelAndDistortionResult Instance { get; }

		/// <summary>
		/// The constructor is internal, and no public parameterless constructor exists, so COM
		/// clients and other assemblies cannot create this wrapper themselves. They only receive it
		/// from code in this assembly. A null argument is not checked; the first member access
		/// would then throw NullReferenceException.
		/// </summary>
		internal CompareLevelAndDistortionResult(API.ICompareLevelAndDistortionResult instance)
		{
			Instance = instance;
		}
		/// <summary>
		/// Each read builds a new collection wrapper around the current inner traces. Two reads
		/// never return the same object, so compare contents rather than references.
		/// </summary>
		public CompareLevelAndDistortionDataTraceCollection Traces => new CompareLevelAndDistortionDataTraceCollection(Instance.Traces);
		public bool TrackFirstLimitChannel { get { return Instance.TrackFirstLimitChannel; } set { Instance.TrackFirstLimitChannel = value; } }
		/// <summary>
		/// The limit wrappers are built fresh on each read, like Traces. Changes made through one
		/// reach the inner limit object rather than a private copy.
		/// </summary>
		public GraphLimit LowerLimit => new GraphLimit(Instance.LowerLimit);
		public GraphLimit UpperLimit => new GraphLimit(Instance.UpperLimit);
		public GraphLimit LowerLimitRight => new GraphLimit(Instance.LowerLimitRight);
		public GraphLimit UpperLimitRight => new GraphLimit(Instance.UpperLimitRight);
		/// <summary>
		/// The cast maps each value by number in both directions, so the two enums must keep
		/// matching values. An undefined number passes through unchecked because C# enum casts
		/// never throw.
		/// </summary>
		public FailureConditionType FailureCondition { get { return (FailureConditionType)Instance.FailureCondition; } set { Instance.FailureCondition = (DalleVex.API.FailureConditionType)value; } }
		/// <summary>
		/// Forwards straight to the inner object; any effect on the four limit properties above is
		/// up to that object.
		/// </summary>
		public void ClearLimits()
		{
			Instance.ClearLimits();
		}
		public bool ShowCursors { get { return Instance.ShowCursors; } set { Instance.ShowCursors = value; } }
		/// <summary>
		/// Cursor wrappers are rebuilt on every read and hold only the inner cursor reference, so
		/// setting values through them changes the shared inner cursors.
		/// </summary>
		public DeltaCursor DeltaCursor => new DeltaCursor(Instance.DeltaCursor);
		public XYCursor PrimaryCursor => new XYCursor(Instance.PrimaryCursor);
		public XYCursor SecondaryCursor => new XYCursor(Instance.SecondaryCursor);
		public GraphAxis LeftAxis => new GraphAxis(Instance.LeftAxis);
		public GraphAxis RightAxis => new GraphAxis(Instance.RightAxis);
		/// <summary>
		/// This flag and RightAxisResult below both read the inner object directly, and the wrapper
		/// does not check one before the other. Reading RightAxisResult when nothing is defined
		/// wraps whatever the inner object returns.
		/// </summary>
		public bool IsRightAxisResultDefined => Instance.IsRightAxisResultDefined;
		public DynamicResultGraph RightAxisResult => new DynamicResultGraph(Instance.RightAxisResult);
		public bool IsRightAxisResult => Instance.IsRightAxisResult;
		/// <summary>
		/// This property is read-only here; it is cast by number from the API enum just like the
		/// settable enum properties.
		/// </summary>
		public VerticalAxis VerticalAxisType => (VerticalAxis)Instance.VerticalAxisType;
		/// <summary>
		/// The channel enum is cast to the API channel type; the int overload below passes its
		/// number through unchanged to the inner int overload. Units are handed on as given, and
		/// the returned point array is the inner object's array, not a copy.
		/// </summary>
		public API.GraphPoint[] GetValues(InputChannelIndex ch, String xUnit, String yUnit, VerticalAxis axis)
		{
			return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}
		/// <summary>
		/// Because COM has no overloading, the exporter exposes these same-named overloads under
		/// decorated names in declaration order. Keeping their order keeps those names stable.
		/// </summary>
		public API.GraphPoint[] GetValues(int ch, String xUnit, String yUnit, VerticalAxis axis)
		{
			return Instance.GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}
		public API.GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}
		public API.GraphPoint[] GetValues(int ch, VerticalAxis axis)
		{
			return Instance.GetValues(ch, (DalleVex.API.VerticalAxis)axis);
		}
		/// <summary>
		/// This mirrors GetValues overload for overload but returns text points. It follows the
		/// same casting rules for channel and axis.
		/// </summary>
		public API.GraphStringPoint[] GetText(InputChannelIndex ch, String xUnit, String yUnit, VerticalAxis axis)
		{
			return Instance.GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}
		public API.GraphStringPoint[] GetText(int ch, String xUnit, String yUnit, VerticalAxis axis)
		{
			return Instance.GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}
		public API.GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
		{
			return Instance.GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}
		public API.GraphStringPoint[] GetText(int ch, VerticalAxis axis)
		{
			return Instance.GetText(ch, (DalleVex.API.VerticalAxis)axis);
		}
		/// <summary>
		/// This is the first of the per-axis array getters; all sixteen variants below follow one
		/// pattern: int or channel-enum channel, optional unit, and an axis cast to the API enum.
		/// </summary>
		public double[] GetXValues(int ch, VerticalAxis axis)
		{
			return Instance.GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetXValues(int ch, String unit, VerticalAxis axis)
		{
			return Instance.GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetXValues(InputChannelIndex ch, String unit, VerticalAxis axis)
		{
			return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}
		public String[] GetXText(int ch, VerticalAxis axis)
		{
			return Instance.GetXText(ch, (DalleVex.API.VerticalAxis)axis);
		}
		public String[] GetXText(int ch, String unit, VerticalAxis axis)
		{
			return Instance.GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}
		public String[] GetXText(InputChannelIndex ch, VerticalAxis axis)
		{
			return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}
		public String[] GetXText(InputChannelIndex ch, String unit, VerticalAxis axis)
		{
			return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetYValues(int ch, VerticalAxis axis)
		{
			return Instance.GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetYValues(int ch, String unit, VerticalAxis axis)
		{
			return Instance.GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetYValues(InputChannelIndex ch, String unit, VerticalAxis axis)
		{
			return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}
		public String[] GetYText(int ch, VerticalAxis axis)
		{
			return Instance.GetYText(ch, (DalleVex.API.VerticalAxis)axis);
		}
		public String[] GetYText(int ch, String unit, VerticalAxis axis)
		{
			return Instance.GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}
		public String[] GetYText(InputChannelIndex ch, VerticalAxis axis)
		{
			return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}
		public String[] GetYText(InputChannelIndex ch, String unit, VerticalAxis axis)
		{
			return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}
		/// <summary>
		/// These have the same signatures as GetXValues and GetYValues but call separate inner
		/// methods, so the results can differ; the wrapper adds no filtering of its own.
		/// </summary>
		public double[] GetAllXValues(int ch, VerticalAxis axis)
		{
			return Instance.GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetAllXValues(int ch, String unit, VerticalAxis axis)
		{
			return Instance.GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetAllXValues(InputChannelIndex ch, String unit, VerticalAxis axis)
		{
			return Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetAllYValues(int ch, VerticalAxis axis)
		{
			return Instance.GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetAllYValues(int ch, String unit, VerticalAxis axis)
		{
			return Instance.GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetAllYValues(InputChannelIndex ch, String unit, VerticalAxis axis)
		{
			return Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}
		/// <summary>
		/// The array is taken by ref with [In], so COM callers can pass it by reference while the
		/// marshaler copies nothing back. The inner call gets the array itself, not the reference,
		/// so it cannot rebind the caller's variable.
		/// </summary>
		public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex)
		{
			Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
		}
		/// <summary>
		/// Same as the overload above with an axis added; the axis is cast by number to the API
		/// enum.
		/// </summary>
		public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
		}
		/// <summary>
		/// The append flag is handed on unchanged; what it does with an existing file depends on
		/// the inner export.
		/// </summary>
		public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
		{
			Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
		}
		public void SetChannelVisible(InputChannelIndex ch, bool visible)
		{
			Instance.SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
		}
		public void SetChannelVisible(int ch, bool visible)
		{
			Instance.SetChannelVisible(ch, visible);
		}
		public bool GetChannelVisible(InputChannelIndex ch)
		{
			return Instance.GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
		}
		public bool GetChannelVisible(int ch)
		{
			return Instance.GetChannelVisible(ch);
		}
		/// <summary>
		/// Result types use the ToMeasurementResultType helper rather than a cast, while the input
		/// selection is cast by number.
		/// </summary>
		public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
		{
			Instance.DefineRightAxisResult(resultType.ToMeasurementResultType());
		}
		public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
		{
			Instance.DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
		}
		public void ClearRightAxisResult()
		{
			Instance.ClearRightAxisResult();
		}
		/// <summary>
		/// Both the source and the derived type go through the same conversion helper before the
		/// call. The overload with an input also casts that input by number.
		/// </summary>
		public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType)
		{
			Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
		}
		public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
		{
			Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
		}
		public GraphAxis XAxis => new GraphAxis(Instance.XAxis);
		public GraphAxis YAxis => new GraphAxis(Instance.YAxis);
		public bool LegendVisible { get { return Instance.LegendVisible; } set { Instance.LegendVisible = value; } }
		public bool ShowMarkers { get { return Instance.ShowMarkers; } set { Instance.ShowMarkers = value; } }
		public bool ShowXLabels { get { return Instance.ShowXLabels; } set { Instance.ShowXLabels = value; } }
		public bool ShowYLabels { get { return Instance.ShowYLabels; } set { Instance.ShowYLabels = value; } }
		/// <summary>
		/// This is a settable enum mapped by number in both directions, like FailureCondition.
		/// </summary>
		public ShowIndicatorsType ShowIndicators { get { return (ShowIndicatorsType)Instance.ShowIndicators; } set { Instance.ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; } }
		public int AcquisitionCount => Instance.AcquisitionCount;
		/// <summary>
		/// Both this enum setting and the integer count below are sent straight to the inner
		/// object. How it relates the two is not handled here.
		/// </summary>
		public NumberOfGraphPoints NumberOfDataPoints { get { return (NumberOfGraphPoints)Instance.NumberOfDataPoints; } set { Instance.NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; } }
		public int NumberOfDataPointsCount { get { return Instance.NumberOfDataPointsCount; } set { Instance.NumberOfDataPointsCount = value; } }
		public int ChannelCount => Instance.ChannelCount;
		public string[] ChannelNames => Instance.ChannelNames;
		public void FitDataToView()
		{
			Instance.FitDataToView();
		}
		/// <summary>
		/// The returned style collection is wrapped once per call around whatever the inner object
		/// returns for that data type, index and axis.
		/// </summary>
		public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			return new XYTraceStyleCollection(Instance.GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
		}
		/// <summary>
		/// The int-only overload and the overload with a data type call different inner methods.
		/// The index means whatever the inner object defines for each.
		/// </summary>
		public void ClearData(int index)
		{
			Instance.ClearData(index);
		}
		public void ClearData(SourceDataType dataType, int index)
		{
			Instance.ClearData((DalleVex.API.SourceDataType)dataType, index);
		}
		/// <summary>
		/// The result is cast by number back to this namespace's SourceDataType, so it follows the
		/// same rule of matching values.
		/// </summary>
		public SourceDataType GetDataType(int index)
		{
			return (SourceDataType)Instance.GetDataType(index);
		}
		public int GetDataIndex(int index)
		{
			return Instance.GetDataIndex(index);
		}
		public bool IsVisible => Instance.IsVisible;
		public GraphTitle Title => new GraphTitle(Instance.Title);
		public DynamicResultGraph Result => new DynamicResultGraph(Instance.Result);
		public TelviRixInputSelection Input => (TelviRixInputSelection)Instance.Input;
		/// <summary>
		/// Each API result type is converted with ToEnum into a new list, which is then copied to
		/// an array. For example, three inner types give a three-element array in the same order,
		/// and an empty inner collection gives an empty array. A null inner collection makes
		/// foreach throw NullReferenceException.
		/// </summary>
		public MeasurementResultTypeEnum[] DerivedResultTypes
		{
			get
			{
				List<MeasurementResultTypeEnum> result = new List<MeasurementResultTypeEnum>();
				foreach (API.MeasurementResultType resultType in Instance.DerivedResultTypes)
				{
					result.Add(resultType.ToEnum());
				}
				// The caller gets a new array on every read, so changing it does not affect the
				// inner object.
				return result.ToArray();
			}
		}
		public string[] DerivedResultTypeNames => Instance.DerivedResultTypeNames;
		public DateTime TimeStamp => Instance.TimeStamp;
		public string Message => Instance.Message;
		public void Show()
		{
			Instance.Show();
		}
		/// <summary>
		/// The image type is cast by number; the overload with width and height passes those sizes
		/// on unchecked.
		/// </summary>
		public void Save(string filename, GraphImageType type)
		{
			Instance.Save(filename, (DalleVex.API.GraphImageType)type);
		}
		public void Save(string filename, GraphImageType type, int width, int height)
		{
			Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height);
		}
		public void SaveReport(string fileName, ReportExportFormat format)
		{
			Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
		}
		public void CopyToClipboard()
		{
			Instance.CopyToClipboard();
		}
		/// <summary>
		/// The new derived result comes back wrapped as a general Graph, not as one of the compare
		/// wrappers. Callers need Graph's members to work with it.
		/// </summary>
		public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
		{
			return new Graph(Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType()));
		}
		/// <summary>
		/// The name string is passed through as given, with no check against
		/// DerivedResultTypeNames.
		/// </summary>
		public Graph AddDerivedResult(string derivedResultTypeName)
		{
			return new Graph(Instance.AddDerivedResult(derivedResultTypeName));
		}
		public void SetZoomPanToOriginal()
		{
			Instance.SetZoomPanToOriginal();
		}
		public string Name { get { return Instance.Name; } set { Instance.Name = value; } }
		public bool IsValid => Instance.IsValid;
		/// <summary>
		/// This is converted with ToEnum on each read rather than cast, matching how
		/// DerivedResultTypes is built.
		/// </summary>
		public MeasurementResultTypeEnum ViewType => Instance.ViewType.ToEnum();
		public bool Checked { get { return Instance.Checked; } set { Instance.Checked = value; } }
		public bool IsSource => Instance.IsSource;
		public bool IsDerived => Instance.IsDerived;
		public bool IsDocked => Instance.IsDocked;
		public void Dock()
		{
			Instance.Dock();
		}
		public void Undock()
		{
			Instance.Undock();
		}
		public string[] ExportDataSpecifications => Instance.ExportDataSpecifications;
		public string ExportSpecification { get { return Instance.ExportSpecification; } set { Instance.ExportSpecification = value; } }
		/// <summary>
		/// Each call wraps a new specification from the inner object; the wrapper keeps no
		/// reference to it.
		/// </summary>
		public XyDataExportSpecification CreateExportSpecification()
		{
			return new XyDataExportSpecification(Instance.CreateExportSpecification());
		}
		/// <summary>
		/// This group of overloads exports by x and y unit rather than by a named specification.
		/// They are kept apart from the specification-based overloads higher up.
		/// </summary>
		public void ExportData(string fileName, string xUnit, string yUnit)
		{
			Instance.ExportData(fileName, xUnit, yUnit);
		}
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
		{
			Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
		}
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
		}
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
		{
			Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
		}
		/// <summary>
		/// The file name and replace flag are handed on unchanged; the loaded specification is
		/// returned wrapped.
		/// </summary>
		public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
		{
			return new XyDataExportSpecification(Instance.LoadExportSpecification(fileName, replaceIfExists));
		}
		public void ExportData(string fileName, string exportSpecification)
		{
			Instance.ExportData(fileName, exportSpecification);
		}
		/// <summary>
		/// The object created here is meant to be filled and then passed to ImportData, which
		/// unwraps it through its internal Instance.
		/// </summary>
		public XYImportData CreateImportDataObject(String xUnit, String yUnit)
		{
			return new XYImportData(Instance.CreateImportDataObject(xUnit, yUnit));
		}
		/// <summary>
		/// Only the inner object of importData is passed on, so any XYImportData works, whether it
		/// came from this graph or not. A null importData throws NullReferenceException before the
		/// inner call.
		/// </summary>
		public void ImportData(XYImportData importData)
		{
			Instance.ImportData(importData.Instance);
		}
		public void ImportData(String fileName, VerticalAxis axis)
		{
			Instance.ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
		}
		/// <summary>
		/// This wraps the inner source in a new Graph on every read, like the other wrapped
		/// properties.
		/// </summary>
		public Graph Source => new Graph(Instance.Source);
	}
	/// <summary>
	/// This class uses the same wrapper pattern and AutoDual interface as the graph result above,
	/// applied to the inner meter-result interface. Its own members order its COM interface.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class CompareMeterResult
	{
		/// <summary>
		/// All state lives in this inner meter object; the wrapper only forwards to it.
		/// </summary>
		internal API.ICompareMeterResult Instance { get; }
		/// <summary>
		/// Internal for the same reason as the graph result constructor: only this assembly can
		/// wrap an inner meter result.
		/// </summary>
		internal CompareMeterResult(API.ICompareMeterResult instance)
		{
			Instance = instance;
		}
		/// <summary>
		/// This enum maps by number between namespaces in both directions, so the two enums must
		/// keep matching values.
		/// </summary>
		public CompareMeterReference ReferenceType { get { return (CompareMeterReference)Instance.ReferenceType; } set { Instance.ReferenceType = (DalleVex.API.CompareMeterReference)value; } }
		/// <summary>
		/// The setting, axis and limits wrappers are built fresh on every read around the inner
		/// objects.
		/// </summary>
		public DoubleSetting ComparisonValue => new DoubleSetting(Instance.ComparisonValue);
		public GraphAxis Axis => new GraphAxis(Instance.Axis);
		public MeterLimits Limits => new MeterLimits(Instance.Limits);
		public int ChannelCount => Instance.ChannelCount;
		public string[] ChannelNames => Instance.ChannelNames;
		/// <summary>
		/// The returned array comes straight from the inner object; the unit overload passes the
		/// unit string on as given.
		/// </summary>
		public double[] GetValues()
		{
			return Instance.GetValues();
		}
		public double[] GetValues(string Unit)
		{
			return Instance.GetValues(Unit);
		}
		public string[] GetText()
		{
			return Instance.GetText();
		}
		public String[] GetText(string Unit)
		{
			return Instance.GetText(Unit);
		}
		public void ExportData(String fileName, String unit)
		{
			Instance.ExportData(fileName, unit);
		}
		/// <summary>
		/// It uses the same [In] ref pattern as the graph export, so the inner call gets the array
		/// but cannot replace the caller's variable.
		/// </summary>
		public void ExportData(String fileName, String unit, [In] ref bool[] selectedChannels)
		{
			Instance.ExportData(fileName, unit, selectedChannels);
		}
		public void ExportData(String fileName, String unit, [In] ref bool[] selectedChannels, bool append)
		{
			Instance.ExportData(fileName, unit, selectedChannels, append);
		}
		/// <summary>
		/// Trace indexes are passed through unchecked; the inner object decides the valid range.
		/// </summary>
		public string GetTraceName(int traceIndex)
		{
			return Instance.GetTraceName(traceIndex);
		}
		public void SetTraceName(int traceIndex, string name)
		{
			Instance.SetTraceName(traceIndex, name);
		}
		/// <summary>
		/// The inner color is converted with ToAP on the way out, and SetTraceColor converts back
		/// with ToColor on the way in.
		/// </summary>
		public APColor GetTraceColor(int traceIndex)
		{
			return Instance.GetTraceColor(traceIndex).ToAP();
		}
		public void SetTraceColor(int traceIndex, APColor color)
		{
			Instance.SetTraceColor(traceIndex, color.ToColor());
		}
		/// <summary>
		/// Forwards the trace index unchanged; what gets reset is up to the inner object.
		/// </summary>
		public void ResetTraceStyle(int traceIndex)
		{
			Instance.ResetTraceStyle(traceIndex);
		}
		public void FitDataToView()
		{
			Instance.FitDataToView();
		}
		public bool IsVisible => Instance.IsVisible;
		public GraphTitle Title => new GraphTitle(Instance.Title);
		public DynamicResultGraph Result => new DynamicResultGraph(Instance.Result);
		public TelviRixInputSelection Input => (TelviRixInputSelection)Instance.Input;
		/// <summary>
		/// This builds the array the same way as the graph result: convert each type with ToEnum,
		/// keep the order, and return a new array each time.
		/// </summary>
		public MeasurementResultTypeEnum[] DerivedResultTypes
		{
			get
			{
				List<MeasurementResultTypeEnum> result = new List<MeasurementResultTypeEnum>();
				foreach (API.MeasurementResultType resultType in Instance.DerivedResultTypes)
				{
					result.Add(resultType.ToEnum());
				}
				return result.ToArray();
			}
		}
		public string[] DerivedResultTypeNames => Instance.DerivedResultTypeNames;
		public DateTime TimeStamp => Instance.TimeStamp;
		public string Message => Instance.Message;
		public void Show()
		{
			Instance.Show();
		}
		public void Save(string filename, GraphImageType type)
		{
			Instance.Save(filename, (DalleVex.API.GraphImageType)type);
		}
		public void Save(string filename, GraphImageType type, int width, int height)
		{
			Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height);
		}
		public void SaveReport(string fileName, ReportExportFormat format)
		{
			Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
		}
		public void CopyToClipboard()
		{
			Instance.CopyToClipboard();
		}
		public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
		{
			return new Graph(Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType()));
		}
		public Graph AddDerivedResult(string derivedResultTypeName)
		{
			return new Graph(Instance.AddDerivedResult(derivedResultTypeName));
		}
		public void SetZoomPanToOriginal()
		{
			Instance.SetZoomPanToOriginal();
		}
		public string Name { get { return Instance.Name; } set { Instance.Name = value; } }
		public bool IsValid => Instance.IsValid;
		/// <summary>
		/// Converted with ToEnum on each read rather than cast.
		/// </summary>
		public MeasurementResultTypeEnum ViewType => Instance.ViewType.ToEnum();
		public bool Checked { get { return Instance.Checked; } set { Instance.Checked = value; } }
		public bool IsSource => Instance.IsSource;
		public bool IsDerived => Instance.IsDerived;
		public bool IsDocked => Instance.IsDocked;
		public void Dock()
		{
			Instance.Dock();
		}
		public void Undock()
		{
			Instance.Undock();
		}
		/// <summary>
		/// This returns the inner source wrapped as a new Graph on each read.
		/// </summary>
		public Graph Source => new Graph(Instance.Source);
	}
}
