/*
 * Exposes a level-ratio measurement to COM by wrapping an ILevelRatioMeasurement and forwarding to
 * it. Ratio, ReferenceChannel, Settling and Generator use the wrapped interface directly. The
 * remaining members reach shared measurement behaviour through explicit casts to IMeasurement and
 * IMeasurementBase, which throw InvalidCastException if not implemented. Object-valued results are
 * new wrappers built on each read, enums cross namespaces by numeric cast, and the wrapped
 * instance is the only state kept.
 */
using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{	
	/// <summary>
	/// AutoDual builds the COM class interface from the public members, so changing their set or
	/// order affects early-bound clients.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class LevelRatioMeasurement 
	{
		/// <summary>
		/// Assigned only in the constructor and never null-checked, so a null instance fails only
		/// on first member use.
		/// </summary>
		internal ILevelRatioMeasurement Instance { get; private set; }

		/// <summary>
		/// Internal, so COM callers cannot construct a wrapper directly.
		/// </summary>
		internal LevelRatioMeasurement(ILevelRatioMeasurement instance)
		{
			this.Instance = instance;
		}
		
		public MeterGraph Ratio 
		{
			get
			{
				return new MeterGraph(this.Instance.Ratio);
			}
		}
		
		public InputChannelIndex ReferenceChannel 
		{
			get
			{
				// Converts by numeric value, and the setter below does the reverse, so both
				// InputChannelIndex enums must keep matching underlying values.
				return (InputChannelIndex)this.Instance.ReferenceChannel;
			}
			
			set
			{
				this.Instance.ReferenceChannel = (DalleVex.API.InputChannelIndex)value;
			}
		}
		
		public LevelRatioSettlingParametersCollection Settling 
		{
			get
			{
				return new LevelRatioSettlingParametersCollection(this.Instance.Settling);
			}
		}
		
		public LevelRatioGenerator Generator 
		{
			get
			{
				// Returns a LevelRatioGenerator that casts this same inner generator to its
				// several interfaces.
				return new LevelRatioGenerator(this.Instance.Generator);
			}
		}
		
		public bool PassedLimitChecks 
		{
			get
			{
				// Shared measurement members from here on rely on the wrapped object also
				// implementing IMeasurement.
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
				// A value without a matching member in the API3 enum passes through as an
				// undefined value rather than failing.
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
				// Uses the static Wrap factory, unlike the constructor-built sub-objects.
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
		/// Selects by position, and the next overload selects by name.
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
		/// dataType is converted by numeric value, and dataIndex is forwarded without a range check
		/// here.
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
		
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
		{
			((DalleVex.API.IMeasurementBase)this.Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
		}
		
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
		{
			((DalleVex.API.IMeasurementBase)this.Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
		}
		
		/// <summary>
		/// Unwraps settings before forwarding, so a null argument throws NullReferenceException
		/// here.
		/// </summary>
		public void ExportData(string fileName, MeasurementExportSettings settings)
		{
			((DalleVex.API.IMeasurementBase)this.Instance).ExportData(fileName, settings.Instance);
		}
		
		public MeasurementExportSettings CreateExportSettings()
		{
			// Its result is the wrapper expected by the ExportData overload above.
			return new MeasurementExportSettings(((DalleVex.API.IMeasurementBase)this.Instance).CreateExportSettings());
		}
    }
}
