/*
 * Exposes a level-and-gain measurement to COM by wrapping an ILevelAndGainMeasurement held in
 * Instance and forwarding every member to it. Object-valued members, such as the generator,
 * settling, meters, graphs and export settings, return a freshly built wrapper around the matching
 * inner object, so two reads never yield the same reference. Shared measurement members reach the
 * inner object through explicit casts to IMeasurement, IMeasurementBase or
 * ILowpassFilterMeasurement. Enum values cross between the two namespaces by numeric cast, and the
 * wrapped instance is the only state kept.
 */
using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{	
	/// <summary>
	/// AutoDual builds a class interface from the public members, so adding, removing or reordering
	/// members changes the layout that early-bound COM clients depend on.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class LevelAndGainMeasurement 
	{
		/// <summary>
		/// Set once by the constructor and read by every member with no null check, so a null here
		/// throws NullReferenceException only when a member is first used.
		/// </summary>
		internal ILevelAndGainMeasurement Instance { get; private set; }

		/// <summary>
		/// Internal, so COM callers cannot construct a wrapper directly.
		/// </summary>
		internal LevelAndGainMeasurement(ILevelAndGainMeasurement instance)
		{
			this.Instance = instance;
		}
		
		public AnalogInputRanges AnalogInputRanges 
		{
			get
			{
				// Builds a new wrapper on each read, and the other object-valued properties below
				// do the same.
				return new AnalogInputRanges(this.Instance.AnalogInputRanges);
			}
		}
		
		public LevelAndGainGenerator Generator 
		{
			get
			{
				return new LevelAndGainGenerator(this.Instance.Generator);
			}
		}
		
		public LevelAndGainSettlingParametersCollection Settling 
		{
			get
			{
				return new LevelAndGainSettlingParametersCollection(this.Instance.Settling);
			}
		}
		
		public MeterGraph Level 
		{
			get
			{
				return new MeterGraph(this.Instance.Level);
			}
		}
		
		public MeterGraph RmsLevelAcPlusDc 
		{
			get
			{
				return new MeterGraph(this.Instance.RmsLevelAcPlusDc);
			}
		}
		
		public MeterGraph Gain 
		{
			get
			{
				return new MeterGraph(this.Instance.Gain);
			}
		}
		
		public MeterGraph PeakLevel 
		{
			get
			{
				return new MeterGraph(this.Instance.PeakLevel);
			}
		}
		
		public MeterGraph AverageJitterLevel 
		{
			get
			{
				return new MeterGraph(this.Instance.AverageJitterLevel);
			}
		}
		
		public bool PassedLimitChecks 
		{
			get
			{
				// The explicit cast to IMeasurement throws InvalidCastException if the wrapped
				// object does not implement that interface.
				return ((DalleVex.API.IMeasurement)this.Instance).PassedLimitChecks;
			}
		}
		
		public bool IsValid 
		{
			get
			{
				return ((DalleVex.API.IMeasurement)this.Instance).IsValid;
			}
		}
		
		public MeasurementType MeasurementType 
		{
			get
			{
				// The cast converts by underlying numeric value, so both MeasurementType enums
				// must keep matching values. An unmatched value passes through as an undefined
				// member rather than failing.
				return (MeasurementType)((DalleVex.API.IMeasurement)this.Instance).MeasurementType;
			}
		}
		
		public string Name 
		{
			get
			{
				return ((DalleVex.API.IMeasurement)this.Instance).Name;
			}
			
			set
			{
				((DalleVex.API.IMeasurement)this.Instance).Name = value;
			}
		}
		
		public FileAnalysisSettings FileAnalysisSettings 
		{
			get
			{
				return new FileAnalysisSettings(((DalleVex.API.IMeasurement)this.Instance).FileAnalysisSettings);
			}
		}
		
		public bool SelectorVisible 
		{
			get
			{
				return ((DalleVex.API.IMeasurement)this.Instance).SelectorVisible;
			}
			
			set
			{
				((DalleVex.API.IMeasurement)this.Instance).SelectorVisible = value;
			}
		}
		
		public bool DataSetsGridVisible 
		{
			get
			{
				return ((DalleVex.API.IMeasurement)this.Instance).DataSetsGridVisible;
			}
			
			set
			{
				((DalleVex.API.IMeasurement)this.Instance).DataSetsGridVisible = value;
			}
		}
		
		public SequenceMeasurement SequenceMeasurement 
		{
			get
			{
				// Uses the static Wrap factory rather than a constructor, unlike the other
				// sub-objects here.
				return SequenceMeasurement.Wrap(((DalleVex.API.IMeasurement)this.Instance).SequenceMeasurement);
			}
		}
		
		public bool AnalyzeFiles()
		{
			return ((DalleVex.API.IMeasurement)this.Instance).AnalyzeFiles();
		}
		
		public GraphCollection Graphs 
		{
			get
			{
				return new GraphCollection(((DalleVex.API.IMeasurementBase)this.Instance).Graphs);
			}
		}
		
		/// <summary>
		/// Selects the graph by position, while the string overload below selects it by name.
		/// </summary>
		public void ShowGraph(int index)
		{
			((DalleVex.API.IMeasurementBase)this.Instance).ShowGraph(index);
		}
		
		public void ShowGraph(string name)
		{
			((DalleVex.API.IMeasurementBase)this.Instance).ShowGraph(name);
		}
		
		/// <summary>
		/// dataType is converted to the inner SourceDataType by numeric value, and dataIndex is
		/// passed on unchecked. The other data members below follow the same pattern.
		/// </summary>
		public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
		{
			((DalleVex.API.IMeasurementBase)this.Instance).SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
		}
		
		public bool GetDataVisible(SourceDataType dataType, int dataIndex)
		{
			return ((DalleVex.API.IMeasurementBase)this.Instance).GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
		}
		
		public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
		{
			((DalleVex.API.IMeasurementBase)this.Instance).SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
		}
		
		public string GetDataNotes(SourceDataType dataType, int dataIndex)
		{
			return ((DalleVex.API.IMeasurementBase)this.Instance).GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
		}
		
		public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
		{
			return ((DalleVex.API.IMeasurementBase)this.Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
		}
		
		public void ClearData(SourceDataType dataType, int dataIndex)
		{
			((DalleVex.API.IMeasurementBase)this.Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
		}
		
		public void ClearData()
		{
			((DalleVex.API.IMeasurementBase)this.Instance).ClearData();
		}
		
		/// <summary>
		/// The overload below adds an explicit pointCount, and this one forwards without it.
		/// </summary>
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
		{
			((DalleVex.API.IMeasurementBase)this.Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
		}
		
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
		{
			((DalleVex.API.IMeasurementBase)this.Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
		}
		
		/// <summary>
		/// Unwraps settings to its inner object before forwarding, so a null settings throws
		/// NullReferenceException here before any export starts.
		/// </summary>
		public void ExportData(string fileName, MeasurementExportSettings settings)
		{
			((DalleVex.API.IMeasurementBase)this.Instance).ExportData(fileName, settings.Instance);
		}
		
		/// <summary>
		/// Pairs with the overload above: the returned wrapper holds the inner settings object that
		/// ExportData later unwraps.
		/// </summary>
		public MeasurementExportSettings CreateExportSettings()
		{
			return new MeasurementExportSettings(((DalleVex.API.IMeasurementBase)this.Instance).CreateExportSettings());
		}
		
		public DoubleSetting LowpassFilterFrequency 
		{
			get
			{
				// Lowpass members come from ILowpassFilterMeasurement, a third interface the
				// wrapped object must also implement for these casts to succeed.
				return new DoubleSetting(((DalleVex.API.ILowpassFilterMeasurement)this.Instance).LowpassFilterFrequency);
			}
		}
		
		public MeasurementLowpassFilterType LowpassFilterType 
		{
			get
			{
				// Converts by numeric value in both directions, so the two
				// MeasurementLowpassFilterType enums must keep matching underlying values.
				return (MeasurementLowpassFilterType)((DalleVex.API.ILowpassFilterMeasurement)this.Instance).LowpassFilterType;
			}
			
			set
			{
				((DalleVex.API.ILowpassFilterMeasurement)this.Instance).LowpassFilterType = (DalleVex.API.MeasurementLowpassFilterType)value;
			}
		}
    }
}
