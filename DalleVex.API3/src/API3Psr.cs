/*
 * Wraps the PSR measurement interfaces of DalleVex.API in COM-visible classes for the API3
 * surface. PsrMeasurement and PsrSweepMeasurement are the entry points, and their Generator and
 * Settling properties lead to PsrGenerator, PsrSweepGenerator and PsrSettlingParametersCollection.
 * Every class holds one internal Instance, set by an internal constructor, and forwards each
 * member to it without keeping state of its own. Getters that return another API3 type build a
 * fresh wrapper around the matching interface member on every read. Enum properties convert
 * between the API3 and DalleVex.API enums by numeric cast.
 */
using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual exposes every public member of this class to COM clients through a generated dual
    /// interface. Adding, removing or reordering public members therefore changes the interface
    /// layout that early-bound clients were built against.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class PsrGenerator
	{
		/// <summary>
		/// Holds the wrapped API object, and every member below reads or writes through it. Because
		/// the setter is private, only the constructor assigns it.
		/// </summary>
		internal IPsrGenerator Instance { get; private set; }

        /// <summary>
        /// The constructor is internal, so outside callers cannot create a generator directly; they
        /// reach one through PsrMeasurement.Generator.
        /// </summary>
        internal PsrGenerator(IPsrGenerator instance)
		{
			this.Instance = instance;
		}

		public PsrGeneratorType GeneratorType
		{
			get
			{
				// The cast maps by underlying integer value, not by member name, and does no range
				// check. For example, an API value numbered 3 becomes whichever PsrGeneratorType
				// member is numbered 3, or an unnamed value if there is none. The setter relies on
				// the same numbering in the other direction.
				return (PsrGeneratorType)Instance.GeneratorType;
			}
			set
			{
				Instance.GeneratorType = (DalleVex.API.PsrGeneratorType)value;
			}
		}

        /// <summary>
        /// A new DoubleSetting is built on each read, so two reads give two distinct wrapper
        /// objects. Callers should not compare them by reference.
        /// </summary>
        public DoubleSetting VddLevel  
        {
            get 
            { 
                return new DoubleSetting(Instance.VddLevel); 
            }
        }

        public DoubleSetting AcLevel
        {
            get 
            { 
                return new DoubleSetting(Instance.AcLevel); 
            }
        }

        public DoubleSetting Frequency
        {
            get 
            { 
                return new DoubleSetting(Instance.Frequency); 
            }
        }

		/// <summary>
		/// Read and written straight through to the wrapped generator; no value is cached here.
		/// </summary>
		public bool On
		{
			get
			{
				return Instance.On;
			}
			set
			{
				Instance.On = value;
			}
		}
	}

    /// <summary>
    /// Wrapper for the single-point PSR measurement, whose results come back as MeterGraph readings
    /// rather than XY graphs.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class PsrMeasurement
	{
		internal IPsrMeasurement Instance { get; private set; }

        internal PsrMeasurement(IPsrMeasurement instance)
		{
			this.Instance = instance;
		}

        /// <summary>
        /// Returns a new PsrGenerator over the measurement's generator interface on each access.
        /// </summary>
        public PsrGenerator Generator
        {
            get 
            { 
                return new PsrGenerator(Instance.Generator); 
            }
        }

        /// <summary>
        /// PsrSweepMeasurement.Settling returns the same collection type as this property.
        /// </summary>
        public PsrSettlingParametersCollection Settling 
        {
            get 
            { 
                return new PsrSettlingParametersCollection(Instance.Settling); 
            }
        }

        /// <summary>
        /// The four result properties differ only in which interface member they wrap: Psr,
        /// PsrPlusN, Psrr and PsrrPlusN each map to the member of the same name.
        /// </summary>
        public MeterGraph Psr 
        {
            get 
            { 
                return new MeterGraph(Instance.Psr); 
            }
        }

        public MeterGraph PsrPlusN
        {
            get 
            { 
                return new MeterGraph(Instance.PsrPlusN); 
            }
        }

        public MeterGraph Psrr
        {
            get 
            { 
                return new MeterGraph(Instance.Psrr); 
            }
        }

        public MeterGraph PsrrPlusN
        {
            get 
            { 
                return new MeterGraph(Instance.PsrrPlusN); 
            }
        }

		/// <summary>
		/// This flag and IsValid are read-only and come from the wrapped measurement; nothing here
		/// re-evaluates limits or validity.
		/// </summary>
		public bool PassedLimitChecks
		{
			get
			{
				return Instance.PassedLimitChecks;
			}
		}

		public bool IsValid
		{
			get
			{
				return Instance.IsValid;
			}
		}

		/// <summary>
		/// Cast by underlying value from the DalleVex.API measurement type, like the other enum
		/// properties.
		/// </summary>
		public MeasurementType MeasurementType
		{
			get
			{
				return (MeasurementType)Instance.MeasurementType;
			}
		}

		public string Name
		{
			get
			{
				return Instance.Name;
			}
			set
			{
				Instance.Name = value;
			}
		}

		public FileAnalysisSettings FileAnalysisSettings
		{
			get
			{
				return new FileAnalysisSettings(Instance.FileAnalysisSettings);
			}
		}

		public bool SelectorVisible
		{
			get
			{
				return Instance.SelectorVisible;
			}
			set
			{
				Instance.SelectorVisible = value;
			}
		}

		public bool DataSetsGridVisible
		{
			get
			{
				return Instance.DataSetsGridVisible;
			}
			set
			{
				Instance.DataSetsGridVisible = value;
			}
		}

		/// <summary>
		/// Goes through SequenceMeasurement.Wrap instead of the constructor call used by the other
		/// wrapper getters.
		/// </summary>
		public SequenceMeasurement SequenceMeasurement
		{
			get
			{
				return SequenceMeasurement.Wrap(Instance.SequenceMeasurement);
			}
		}

		/// <summary>
		/// Returns the wrapped measurement's AnalyzeFiles result unchanged, with no exception
		/// handling added here.
		/// </summary>
		public bool AnalyzeFiles()
		{
			return Instance.AnalyzeFiles();
		}

		public GraphCollection Graphs
		{
			get
			{
				return new GraphCollection(Instance.Graphs);
			}
		}

		/// <summary>
		/// The int and string overloads forward to the matching overloads on the wrapped
		/// measurement. Index bounds and name matching are therefore handled there.
		/// </summary>
		public void ShowGraph(int index)
		{
			Instance.ShowGraph(index);
		}

		public void ShowGraph(string name)
		{
			Instance.ShowGraph(name);
		}

		/// <summary>
		/// Unlike the enum properties, the data-set methods take DalleVex.API.SourceDataType
		/// directly, so no conversion happens here. dataIndex is passed through unchanged.
		/// </summary>
		public void SetDataVisible(DalleVex.API.SourceDataType dataType, int dataIndex, bool show)
		{
			Instance.SetDataVisible(dataType, dataIndex, show);
		}

		public bool GetDataVisible(DalleVex.API.SourceDataType dataType, int dataIndex)
		{
			return Instance.GetDataVisible(dataType, dataIndex);
		}

		public void SetDataNotes(DalleVex.API.SourceDataType dataType, int dataIndex, string notes)
		{
			Instance.SetDataNotes(dataType, dataIndex, notes);
		}

		public string GetDataNotes(DalleVex.API.SourceDataType dataType, int dataIndex)
		{
			return Instance.GetDataNotes(dataType, dataIndex);
		}

		public DateTime GetDataTimestamp(DalleVex.API.SourceDataType dataType, int dataIndex)
		{
			return Instance.GetDataTimestamp(dataType, dataIndex);
		}

		public void ClearData(DalleVex.API.SourceDataType dataType, int dataIndex)
		{
			Instance.ClearData(dataType, dataIndex);
		}

		/// <summary>
		/// This parameterless overload forwards to the wrapped ClearData() without naming a type or
		/// index, unlike the overload above, which targets one data set.
		/// </summary>
		public void ClearData()
		{
			Instance.ClearData();
		}

		/// <summary>
		/// The two index-free overloads differ only in pointCount, which the four-argument form
		/// forwards as given alongside numberOfGraphPoints.
		/// </summary>
		public void ExportData(string fileName, DalleVex.API.NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
		{
			Instance.ExportData(fileName, numberOfGraphPoints, appendIfExists);
		}

		public void ExportData(string fileName, DalleVex.API.NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
		{
			Instance.ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
		}

		/// <summary>
		/// settings is unwrapped to its Instance, so it must not be null; a null throws
		/// NullReferenceException before the wrapped measurement is called. CreateExportSettings
		/// below yields an object to pass here.
		/// </summary>
		public void ExportData(string fileName, MeasurementExportSettings settings)
		{
			Instance.ExportData(fileName, settings.Instance);
		}

		public MeasurementExportSettings CreateExportSettings()
		{
			return new MeasurementExportSettings(Instance.CreateExportSettings());
		}

        /// <summary>
        /// Cast both ways by underlying value between the API3 and DalleVex.API
        /// WeightingFilterType.
        /// </summary>
        public WeightingFilterType NoiseWeighting
        {
            get
            {
                return (WeightingFilterType)Instance.NoiseWeighting;
            }
            set
            {
                Instance.NoiseWeighting = (DalleVex.API.WeightingFilterType)value;
            }
        }
    }

    /// <summary>
    /// Both PsrMeasurement and PsrSweepMeasurement hand out this collection from their Settling
    /// property.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class PsrSettlingParametersCollection
    {
        internal IPsrSettlingParametersCollection Instance { get; private set; }

        internal PsrSettlingParametersCollection(IPsrSettlingParametersCollection instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Builds a new SettlingParameters over the wrapped Psr member on each read.
        /// </summary>
        public SettlingParameters Psr
        {
            get { return new SettlingParameters(Instance.Psr); }
        }
    }

    /// <summary>
    /// Generator wrapper for the swept form. Unlike PsrGenerator, it exposes start and stop
    /// frequencies and sweep parameters, and it has no single frequency, generator type or On
    /// switch.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class PsrSweepGenerator
	{
		internal IPsrSweepGenerator Instance { get; private set; }

		internal PsrSweepGenerator(IPsrSweepGenerator instance)
		{
			this.Instance = instance;
		}

		public DoubleSetting VddLevel
		{
			get 
            { 
                return new DoubleSetting(Instance.VddLevel); 
            }
		}

		public DoubleSetting AcLevel
		{
			get 
            { 
                return new DoubleSetting(Instance.AcLevel); 
            }
		}

		public DoubleSetting StartFrequency
		{
            get 
            { 
                return new DoubleSetting(Instance.StartFrequency); 
            }
		}

		public DoubleSetting StopFrequency
		{
			get 
            { 
                return new DoubleSetting(Instance.StopFrequency); 
            }
		}

		/// <summary>
		/// Also rebuilt on each access.
		/// </summary>
		public SweepParameters SweepParameters
		{
			get 
            { 
                return new SweepParameters(Instance.SweepParameters); 
            }
		}
	}

    /// <summary>
    /// Sweep counterpart of PsrMeasurement. It has the same data, export and display members, adds
    /// Append and Start, and returns its results as XYGraph.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class PsrSweepMeasurement
	{
		internal IPsrSweepMeasurement Instance { get; private set; }

		internal PsrSweepMeasurement(IPsrSweepMeasurement instance)
		{
			this.Instance = instance;
		}

		public PsrSweepGenerator Generator
        {
            get
            {
                return new PsrSweepGenerator(Instance.Generator);
            }
        }

        public PsrSettlingParametersCollection Settling
        {
            get
            {
                return new PsrSettlingParametersCollection(Instance.Settling);
            }
        }

        /// <summary>
        /// These return XYGraph here but MeterGraph in PsrMeasurement; the wrapped members carry
        /// the same names in both interfaces.
        /// </summary>
        public XYGraph Psr
        {
            get
            {
                return new XYGraph(Instance.Psr);
            }
        }

        public XYGraph PsrPlusN
        {
            get
            {
                return new XYGraph(Instance.PsrPlusN);
            }
        }

        public XYGraph Psrr
        {
            get
            {
                return new XYGraph(Instance.Psrr);
            }
        }

        public XYGraph PsrrPlusN
        {
            get
            {
                return new XYGraph(Instance.PsrrPlusN);
            }
        }

		/// <summary>
		/// The value is stored on the wrapped measurement, not in this class. It therefore persists
		/// across new wrappers built over the same instance.
		/// </summary>
		public bool Append
		{
			get
			{
				return Instance.Append;
			}
			set
			{
				Instance.Append = value;
			}
		}

		/// <summary>
		/// Returns the wrapped Start result as is; no state changes in this class.
		/// </summary>
		public bool Start()
		{
			return Instance.Start();
		}

		public bool PassedLimitChecks
		{
			get
			{
				return Instance.PassedLimitChecks;
			}
		}

		public bool IsValid
		{
			get
			{
				return Instance.IsValid;
			}
		}

		public MeasurementType MeasurementType
		{
			get
			{
				return (MeasurementType)Instance.MeasurementType;
			}
		}

		public string Name
		{
			get
			{
				return Instance.Name;
			}
			set
			{
				Instance.Name = value;
			}
		}

		public FileAnalysisSettings FileAnalysisSettings
		{
			get
			{
				return new FileAnalysisSettings(Instance.FileAnalysisSettings);
			}
		}

		public bool SelectorVisible
		{
			get
			{
				return Instance.SelectorVisible;
			}
			set
			{
				Instance.SelectorVisible = value;
			}
		}

		public bool DataSetsGridVisible
		{
			get
			{
				return Instance.DataSetsGridVisible;
			}
			set
			{
				Instance.DataSetsGridVisible = value;
			}
		}

		public SequenceMeasurement SequenceMeasurement
		{
			get
			{
				return SequenceMeasurement.Wrap(Instance.SequenceMeasurement);
			}
		}

		public bool AnalyzeFiles()
		{
			return Instance.AnalyzeFiles();
		}

		public GraphCollection Graphs
		{
			get
			{
				return new GraphCollection(Instance.Graphs);
			}
		}

		public void ShowGraph(int index)
		{
			Instance.ShowGraph(index);
		}

		public void ShowGraph(string name)
		{
			Instance.ShowGraph(name);
		}

		public void SetDataVisible(DalleVex.API.SourceDataType dataType, int dataIndex, bool show)
		{
			Instance.SetDataVisible(dataType, dataIndex, show);
		}

		public bool GetDataVisible(DalleVex.API.SourceDataType dataType, int dataIndex)
		{
			return Instance.GetDataVisible(dataType, dataIndex);
		}

		public void SetDataNotes(DalleVex.API.SourceDataType dataType, int dataIndex, string notes)
		{
			Instance.SetDataNotes(dataType, dataIndex, notes);
		}

		public string GetDataNotes(DalleVex.API.SourceDataType dataType, int dataIndex)
		{
			return Instance.GetDataNotes(dataType, dataIndex);
		}

		public DateTime GetDataTimestamp(DalleVex.API.SourceDataType dataType, int dataIndex)
		{
			return Instance.GetDataTimestamp(dataType, dataIndex);
		}

		public void ClearData(DalleVex.API.SourceDataType dataType, int dataIndex)
		{
			Instance.ClearData(dataType, dataIndex);
		}

		public void ClearData()
		{
			Instance.ClearData();
		}

		public void ExportData(string fileName, DalleVex.API.NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
		{
			Instance.ExportData(fileName, numberOfGraphPoints, appendIfExists);
		}

		public void ExportData(string fileName, DalleVex.API.NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
		{
			Instance.ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
		}

		public void ExportData(string fileName, MeasurementExportSettings settings)
		{
			Instance.ExportData(fileName, settings.Instance);
		}

		public MeasurementExportSettings CreateExportSettings()
		{
			return new MeasurementExportSettings(Instance.CreateExportSettings());
		}

        /// <summary>
        /// Uses the same numeric-cast mapping as PsrMeasurement.NoiseWeighting.
        /// </summary>
        public WeightingFilterType NoiseWeighting
        {
            get
            {
                return (WeightingFilterType)Instance.NoiseWeighting;
            }
            set
            {
                Instance.NoiseWeighting = (DalleVex.API.WeightingFilterType)value;
            }
        }
	}
}
