/*
 * Exposes an interchannel phase measurement to COM clients. Measurement-specific members (input
 * ranges, generator, reference channel, phase meter graph, settling, meter range) come from
 * API.IInterchannelPhaseMeasurement directly. Result state, naming, file analysis and sequence
 * membership go through a cast to API.IMeasurement. Graphs, data visibility, notes, timestamps,
 * clearing and export go through API.IMeasurementBase. Child objects are wrapped anew on each
 * read.
 */
using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class InterchannelPhaseMeasurement
	{
		#region Internal
		internal API.IInterchannelPhaseMeasurement Instance { get; private set; }
		internal InterchannelPhaseMeasurement(API.IInterchannelPhaseMeasurement instance)
		{
			Instance = instance;
		}
		#endregion
		#region Properties
		public AnalogInputRanges AnalogInputRanges { get { return new AnalogInputRanges(Instance.AnalogInputRanges); } }
		public InterchannelPhaseGenerator Generator { get { return new InterchannelPhaseGenerator(Instance.Generator); } }
		/// <summary>
		/// The reference channel is converted between the API3 and API InputChannelIndex enums by
		/// numeric value.
		/// </summary>
		public InputChannelIndex ReferenceChannel { get { return (InputChannelIndex)Instance.ReferenceChannel; } set { Instance.ReferenceChannel = (DalleVex.API.InputChannelIndex)value; } }
		public MeterGraph Phase { get { return new MeterGraph(Instance.Phase); } }
		public InterchannelPhaseSettlingParametersCollection Settling { get { return new InterchannelPhaseSettlingParametersCollection(Instance.Settling); } }
		public PhaseMeterRange MeterRange { get { return (PhaseMeterRange)Instance.MeterRange; } set { Instance.MeterRange = (DalleVex.API.PhaseMeterRange)value; } }
		public bool PassedLimitChecks { get { return ((API.IMeasurement)Instance).PassedLimitChecks; } }
		public bool IsValid { get { return ((API.IMeasurement)Instance).IsValid; } }
		public MeasurementType MeasurementType { get { return (MeasurementType)((API.IMeasurement)Instance).MeasurementType; } }
		public string Name { get { return ((API.IMeasurement)Instance).Name; } set { ((API.IMeasurement)Instance).Name = value; } }
		public FileAnalysisSettings FileAnalysisSettings { get { return new FileAnalysisSettings(((API.IMeasurement)Instance).FileAnalysisSettings); } }
		public bool SelectorVisible { get { return ((API.IMeasurement)Instance).SelectorVisible; } set { ((API.IMeasurement)Instance).SelectorVisible = value; } }
		public bool DataSetsGridVisible { get { return ((API.IMeasurement)Instance).DataSetsGridVisible; } set { ((API.IMeasurement)Instance).DataSetsGridVisible = value; } }
		/// <summary>
		/// Unlike the other child objects, this one is built by SequenceMeasurement.Wrap rather
		/// than by a constructor.
		/// </summary>
		public SequenceMeasurement SequenceMeasurement { get { return SequenceMeasurement.Wrap(((API.IMeasurement)Instance).SequenceMeasurement); } }
		#endregion
		#region Methods
		public bool AnalyzeFiles()
		{
			return ((API.IMeasurement)Instance).AnalyzeFiles();
		}
		#endregion
		#region Properties
		public GraphCollection Graphs { get { return new GraphCollection(((API.IMeasurementBase)Instance).Graphs); } }
		#endregion
		#region Methods
		/// <summary>
		/// A graph can be chosen by position or by name; both are forwarded unchanged.
		/// </summary>
		public void ShowGraph(int index)
		{
			((API.IMeasurementBase)Instance).ShowGraph(index);
		}
		public void ShowGraph(string name)
		{
			((API.IMeasurementBase)Instance).ShowGraph(name);
		}
		/// <summary>
		/// Each data set is addressed by a SourceDataType together with an index within that type,
		/// and the same pair is used to read visibility, notes and timestamp.
		/// </summary>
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
		/// <summary>
		/// The two-argument form clears one data set; the parameterless form calls ClearData with
		/// no arguments.
		/// </summary>
		public void ClearData(SourceDataType dataType, int dataIndex)
		{
			((API.IMeasurementBase)Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
		}
		public void ClearData()
		{
			((API.IMeasurementBase)Instance).ClearData();
		}
		/// <summary>
		/// The first two ExportData overloads differ only in whether an explicit pointCount is
		/// passed along with the NumberOfGraphPoints choice.
		/// </summary>
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
		{
			((API.IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
		}
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
		{
			((API.IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
		}
		/// <summary>
		/// Passes the wrapped settings object through settings.Instance, so a null settings throws
		/// NullReferenceException here, before any API call is made.
		/// </summary>
		public void ExportData(string fileName, MeasurementExportSettings settings)
		{
			((API.IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
		}
		/// <summary>
		/// Builds export settings from the underlying measurement and wraps them for use with the
		/// ExportData overload above.
		/// </summary>
		public MeasurementExportSettings CreateExportSettings()
		{
			return new MeasurementExportSettings(((API.IMeasurementBase)Instance).CreateExportSettings());
		}
		#endregion
	}
}
