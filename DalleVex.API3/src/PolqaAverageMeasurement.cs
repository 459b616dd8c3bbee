/*
 * Exposes a POLQA average measurement to COM clients by wrapping an API.IPolqaAverageMeasurement
 * held in Instance and forwarding every member to it. Nested settings and graphs come back as new
 * wrapper objects, and enums are cast between this namespace's types and the DalleVex.API ones.
 * Members from the batch, measurement and measurement-base interfaces are reached by casting
 * Instance at each call. For export, CreateExportSettings supplies a settings wrapper that the
 * settings overload of ExportData unwraps again.
 */
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	#region class PolqaAverageMeasurement
	/// <summary>
	/// AutoDual generates a dual class interface, so COM clients can call the public members
	/// through both early and late binding.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class PolqaAverageMeasurement
	{
		#region Constructor
		/// <summary>
		/// Being internal, instances can only be created inside this assembly; the argument is
		/// stored without a null check, so a null only fails later, on first member access.
		/// </summary>
		internal PolqaAverageMeasurement(API.IPolqaAverageMeasurement instance)
		{
			Instance = instance;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Kept internal so the wrapped object is not visible to COM clients.
		/// </summary>
		internal API.IPolqaAverageMeasurement Instance { get; }

		public AnalogInputRanges AnalogInputRanges
		{
			// A new wrapper is built on every read, so two reads return different objects that
			// share the same underlying instance.
			get { return new AnalogInputRanges(Instance.AnalogInputRanges); }
		}

		public PolqaAverageGenerator Generator
		{
			get { return new PolqaAverageGenerator(Instance.Generator); }
		}

		public DoubleSetting ExtendAcquisition
		{
			get { return new DoubleSetting(Instance.ExtendAcquisition); }
		}

		public string[] ReferenceFileNames
		{
			get { return Instance.ReferenceFileNames; }
			set { Instance.ReferenceFileNames = value; }
		}

		public PolqaAnalysisMode Mode
		{
			// An enum cast converts by underlying integer value and does no check, so a value with
			// no named member passes through unchanged.
			get { return (PolqaAnalysisMode)Instance.Mode; }
			set { Instance.Mode = (DalleVex.API.PolqaAnalysisMode)value; }
		}

		public PolqaItuVersion ItuVersion
		{
			get { return (PolqaItuVersion)Instance.ItuVersion; }
			set { Instance.ItuVersion = (DalleVex.API.PolqaItuVersion)value; }
		}

		public DoubleSetting OverloadReference
		{
			get { return new DoubleSetting(Instance.OverloadReference); }
		}

		public bool HighAccuracyMode
		{
			get { return Instance.HighAccuracyMode; }
			set { Instance.HighAccuracyMode = value; }
		}

		public bool AutoResamplingAdjustment
		{
			get { return Instance.AutoResamplingAdjustment; }
			set { Instance.AutoResamplingAdjustment = value; }
		}

		public bool AutoLevelAlignmentAdjustment
		{
			get { return Instance.AutoLevelAlignmentAdjustment; }
			set { Instance.AutoLevelAlignmentAdjustment = value; }
		}

		public PolqaMeterGraph MosAverage
		{
			get { return new PolqaMeterGraph(Instance.MosAverage); }
		}

		public PolqaAverageXYGraph FileMos
		{
			get { return new PolqaAverageXYGraph(Instance.FileMos); }
		}

		#endregion

		#region Methods
		public void LoadReferenceFile(string fileName, bool replaceIfExists)
		{
			Instance.LoadReferenceFile(fileName, replaceIfExists);
		}
		#endregion

		#region IBatchMeasurementWithAppend Members
		public bool Append
		{
			// Instance is cast on each access; if the wrapped object lacks this interface, an
			// InvalidCastException is raised at run time, not at compile time.
			get { return ((API.IBatchMeasurementWithAppend)Instance).Append; }
			set { ((API.IBatchMeasurementWithAppend)Instance).Append = value; }
		}
		#endregion

		#region IBatchMeasurement Members
		public bool Start()
		{
			// The result comes straight from the wrapped object, with no further handling here.
			return ((API.IBatchMeasurement)Instance).Start();
		}
		#endregion

		#region IMeasurement Members
		public bool PassedLimitChecks
		{
			get { return ((API.IMeasurement)Instance).PassedLimitChecks; }
		}

		public bool IsValid
		{
			get { return ((API.IMeasurement)Instance).IsValid; }
		}

		public MeasurementType MeasurementType
		{
			// Converted by numeric value, as with the other enum casts in this class.
			get { return (MeasurementType)((API.IMeasurement)Instance).MeasurementType; }
		}

		public string Name
		{
			get { return ((API.IMeasurement)Instance).Name; }
			set { ((API.IMeasurement)Instance).Name = value; }
		}

		public FileAnalysisSettings FileAnalysisSettings
		{
			get { return new FileAnalysisSettings(((API.IMeasurement)Instance).FileAnalysisSettings); }
		}

		public bool SelectorVisible
		{
			get { return ((API.IMeasurement)Instance).SelectorVisible; }
			set { ((API.IMeasurement)Instance).SelectorVisible = value; }
		}

		public bool DataSetsGridVisible
		{
			get { return ((API.IMeasurement)Instance).DataSetsGridVisible; }
			set { ((API.IMeasurement)Instance).DataSetsGridVisible = value; }
		}

		public SequenceMeasurement SequenceMeasurement
		{
			get { return SequenceMeasurement.Wrap(((API.IMeasurement)Instance).SequenceMeasurement); }
		}

		public bool AnalyzeFiles()
		{
			return ((API.IMeasurement)Instance).AnalyzeFiles();
		}
		#endregion

		#region IMeasurementBase Members
		public GraphCollection Graphs
		{
			get { return new GraphCollection(((API.IMeasurementBase)Instance).Graphs); }
		}

		/// <summary>
		/// No range or name check is done here; invalid input is left to the wrapped object.
		/// </summary>
		public void ShowGraph(int index)
		{
			((API.IMeasurementBase)Instance).ShowGraph(index);
		}

		public void ShowGraph(string name)
		{
			((API.IMeasurementBase)Instance).ShowGraph(name);
		}

		public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
		{
			((API.IMeasurementBase)Instance).SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
		}

		public bool GetDataVisible(SourceDataType dataType, int dataIndex)
		{
			return ((API.IMeasurementBase)Instance).GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
		}

		public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
		{
			((API.IMeasurementBase)Instance).SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
		}

		public string GetDataNotes(SourceDataType dataType, int dataIndex)
		{
			return ((API.IMeasurementBase)Instance).GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
		}

		public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
		{
			return ((API.IMeasurementBase)Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
		}

		public void ClearData(SourceDataType dataType, int dataIndex)
		{
			((API.IMeasurementBase)Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
		}

		public void ClearData()
		{
			((API.IMeasurementBase)Instance).ClearData();
		}

		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
		{
			((API.IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
		}

		/// <summary>
		/// Differs from the overload above only in passing an explicit pointCount through to the
		/// wrapped object.
		/// </summary>
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
		{
			((API.IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
		}

		/// <summary>
		/// The wrapper's settings.Instance is read directly, so a null settings argument throws
		/// NullReferenceException before the wrapped object is called.
		/// </summary>
		public void ExportData(string fileName, MeasurementExportSettings settings)
		{
			((API.IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
		}

		public MeasurementExportSettings CreateExportSettings()
		{
			// Pair this with the ExportData overload above: create the settings here, adjust them,
			// then pass them in.
			return new MeasurementExportSettings(((API.IMeasurementBase)Instance).CreateExportSettings());
		}
		#endregion
	}
	#endregion
}
