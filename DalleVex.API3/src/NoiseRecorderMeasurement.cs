/*
 * Exposes a noise recorder measurement, which records RMS level against time, to COM clients.
 * Recorder-specific members go directly to INoiseRecorderMeasurement. Batch run and append, common
 * measurement, data and export, saved-acquisition file settings, and weighting and filter members
 * each cast the wrapped object to their own API interface before forwarding. A cast fails with
 * InvalidCastException if the object lacks that interface. Object results are wrapped anew on each
 * read, and enums cross by numeric cast.
 */
using System;
using System.Drawing.Design ;

namespace DalleVex.API3
{
    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class NoiseRecorderMeasurement
    {
        /// <summary>
        /// Only the internal constructor sets this, and it stores the argument without a null
        /// check.
        /// </summary>
        internal DalleVex.API.INoiseRecorderMeasurement Instance { get; private set; }

        internal NoiseRecorderMeasurement(DalleVex.API.INoiseRecorderMeasurement instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Returns a new NoiseRecorderGenerator around the API generator on every read. Settings
        /// made through one returned wrapper act on the same underlying API object that later reads
        /// wrap.
        /// </summary>
        public NoiseRecorderGenerator Generator
        {
            get 
            { 
                return new NoiseRecorderGenerator(Instance.Generator);;
            }
        }

        public AnalogInputRanges AnalogInputRanges
        {
            get 
            { 
                return new AnalogInputRanges(Instance.AnalogInputRanges);;
            }
        }

        public DoubleSetting SweepTime
        {
            get 
            { 
                return new DoubleSetting(Instance.SweepTime);;
            }
        }

        /// <summary>
        /// Converted by numeric cast both ways, so API3 MeasurementRecorderReadingRate must keep
        /// the API enum's member values.
        /// </summary>
        public MeasurementRecorderReadingRate ReadingRate
        {
            get 
            { 
                return (MeasurementRecorderReadingRate)Instance.ReadingRate; 
            }
            set 
            { 
                Instance.ReadingRate = (DalleVex.API.MeasurementRecorderReadingRate)value;
            }
        }

        /// <summary>
        /// A fresh XYGraph wraps the API graph on every read; the AC+DC variant below works the
        /// same way.
        /// </summary>
        public XYGraph RmsLevelVsTime
        {
            get 
            { 
                return new XYGraph(Instance.RmsLevelVsTime);;
            }
        }

        public XYGraph RmsLevelAcPlusDcVsTime
        {
            get 
            { 
                return new XYGraph(Instance.RmsLevelAcPlusDcVsTime);;
            }
        }

        /// <summary>
        /// Numeric enum casts both ways, with no validation of values outside the enum's members.
        /// </summary>
        public SignalAnalyzerBandwidthType AnalogInputBandwidth
        {
            get 
            { 
                return (SignalAnalyzerBandwidthType)Instance.AnalogInputBandwidth; 
            }
            set 
            { 
                Instance.AnalogInputBandwidth = (DalleVex.API.SignalAnalyzerBandwidthType)value;
            }
        }

        /// <summary>
        /// Goes through IBatchMeasurementWithAppend, a different interface from the
        /// IBatchMeasurement used by Start, so the wrapped object must implement both for both
        /// members to work.
        /// </summary>
        public bool Append
        {
            get
            {
                return ((DalleVex.API.IBatchMeasurementWithAppend)this.Instance).Append;
            }
            set
            {
                ((DalleVex.API.IBatchMeasurementWithAppend)this.Instance).Append = value;
            }
        }
        
        /// <summary>
        /// Returns the API's bool unchanged. Settings such as Append, SweepTime and ReadingRate are
        /// properties on the API object, so they need to be set before this call for it to use
        /// them.
        /// </summary>
        public bool Start()
        {
            bool ret;
            ret = ((DalleVex.API.IBatchMeasurement)this.Instance).Start();
            return ret;
        }

          public bool PassedLimitChecks
        {
            get
            {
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

        /// <summary>
        /// Numeric cast, e.g. underlying value 5 maps to whichever API3 MeasurementType member has
        /// value 5.
        /// </summary>
        public MeasurementType MeasurementType
        {
            get
            {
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

        /// <summary>
        /// Built through the static Wrap method rather than a constructor, unlike the other
        /// wrapper-returning members here.
        /// </summary>
        public SequenceMeasurement SequenceMeasurement
        {
            get
            {
                return SequenceMeasurement.Wrap(((DalleVex.API.IMeasurement)this.Instance).SequenceMeasurement);
            }
        }
        
        public bool AnalyzeFiles()
        {
            bool ret;
            ret = ((DalleVex.API.IMeasurement)this.Instance).AnalyzeFiles();
            return ret;
        }

        public GraphCollection Graphs
        {
            get
            {
                return new GraphCollection(((DalleVex.API.IMeasurementBase)this.Instance).Graphs);;
            }
        }

        public void ShowGraph(int index)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ShowGraph(index);
        }

        public void ShowGraph(string name)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ShowGraph(name);
        }

        /// <summary>
        /// dataType is converted by numeric cast; dataIndex and show are forwarded untouched, with
        /// any range checks left to the API.
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
        }

        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            bool ret;
            ret = ((DalleVex.API.IMeasurementBase)this.Instance).GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
            return ret;
        }

        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
        }

        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            string ret;
            ret = ((DalleVex.API.IMeasurementBase)this.Instance).GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
            return ret;
        }

        /// <summary>
        /// The timestamp is returned as the API gives it, with no time-zone conversion here.
        /// </summary>
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            DateTime ret;
            ret = ((DalleVex.API.IMeasurementBase)this.Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
            return ret;
        }

        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// The parameterless overload forwards to the API's parameterless ClearData, without
        /// choosing any data type or index.
        /// </summary>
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
        /// settings.Instance is read first, so a null settings argument throws
        /// NullReferenceException before the API is called.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ExportData(fileName, settings.Instance);
        }

        /// <summary>
        /// Creates settings on the API side and wraps them, for use with the ExportData overload
        /// above.
        /// </summary>
        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(((DalleVex.API.IMeasurementBase)this.Instance).CreateExportSettings());
        }

        /// <summary>
        /// Saved-acquisition settings span two interfaces. This property and the audio type go
        /// through ISaveAcquisitionToFileSettings, and the four below go through
        /// ISaveDataToWavFileSettings.
        /// </summary>
        public bool SaveAcquisitionToFile
        {
            get
            {
                return ((DalleVex.API.ISaveAcquisitionToFileSettings)this.Instance).SaveAcquisitionToFile;
            }
            set
            {
                ((DalleVex.API.ISaveAcquisitionToFileSettings)this.Instance).SaveAcquisitionToFile = value;
            }
        }

        /// <summary>
        /// RecordedAudioType values cross by numeric cast in both directions.
        /// </summary>
        public RecordedAudioType SavedAcquisitionAudioType
        {
            get
            {
                return (RecordedAudioType)((DalleVex.API.ISaveAcquisitionToFileSettings)this.Instance).SavedAcquisitionAudioType;
            }
            set
            {
                ((DalleVex.API.ISaveAcquisitionToFileSettings)this.Instance).SavedAcquisitionAudioType = (DalleVex.API.RecordedAudioType)value;
            }
        }

        public bool ReplaceSavedFile
        {
            get
            {
                return ((DalleVex.API.ISaveDataToWavFileSettings)this.Instance).ReplaceSavedFile;
            }
            set
            {
                ((DalleVex.API.ISaveDataToWavFileSettings)this.Instance).ReplaceSavedFile = value;
            }
        }

        /// <summary>
        /// Numeric enum casts both ways, so the API3 bit-depth enum must mirror the API one's
        /// values.
        /// </summary>
        public SavedAcquisitionBitDepthType SavedAcquisitionBitDepth
        {
            get
            {
                return (SavedAcquisitionBitDepthType)((DalleVex.API.ISaveDataToWavFileSettings)this.Instance).SavedAcquisitionBitDepth;
            }
            set
            {
                ((DalleVex.API.ISaveDataToWavFileSettings)this.Instance).SavedAcquisitionBitDepth = (DalleVex.API.SavedAcquisitionBitDepthType)value;
            }
        }

        /// <summary>
        /// The folder string is forwarded as is; no path checks or normalising happen in this
        /// wrapper, and the same holds for SavedAcquisitionFileName.
        /// </summary>
        public string SavedAcquisitionFolderName
        {
            get
            {
                return ((DalleVex.API.ISaveDataToWavFileSettings)this.Instance).SavedAcquisitionFolderName;
            }
            set
            {
                ((DalleVex.API.ISaveDataToWavFileSettings)this.Instance).SavedAcquisitionFolderName = value;
            }
        }

        public string SavedAcquisitionFileName
        {
            get
            {
                return ((DalleVex.API.ISaveDataToWavFileSettings)this.Instance).SavedAcquisitionFileName;
            }
            set
            {
                ((DalleVex.API.ISaveDataToWavFileSettings)this.Instance).SavedAcquisitionFileName = value;
            }
        }

        public WeightingFilterType NoiseWeighting
        {
            get
            {
                return (WeightingFilterType)((DalleVex.API.INoiseWeightingMeasurement)this.Instance).NoiseWeighting;
            }
            set
            {
                ((DalleVex.API.INoiseWeightingMeasurement)this.Instance).NoiseWeighting = (DalleVex.API.WeightingFilterType)value;
            }
        }

        /// <summary>
        /// Getter only; the frequency is exposed as a wrapped DoubleSetting object, not as a
        /// number.
        /// </summary>
        public DoubleSetting LowpassFilterFrequency
        {
            get
            {
                return new DoubleSetting(((DalleVex.API.ILowpassFilterMeasurement)this.Instance).LowpassFilterFrequency);
            }
        }

        public MeasurementLowpassFilterType LowpassFilterType
        {
            get
            {
                return (MeasurementLowpassFilterType)((DalleVex.API.ILowpassFilterMeasurement)this.Instance).LowpassFilterType;
            }
            set
            {
                ((DalleVex.API.ILowpassFilterMeasurement)this.Instance).LowpassFilterType = (DalleVex.API.MeasurementLowpassFilterType)value;
            }
        }

        public DoubleSetting HighpassFilterFrequency
        {
            get
            {
                return new DoubleSetting(((DalleVex.API.IHighpassFilterMeasurement)this.Instance).HighpassFilterFrequency);
            }
        }

        /// <summary>
        /// Numeric cast between the API3 and API MeasurementHighpassFilterType enums in both
        /// directions.
        /// </summary>
        public MeasurementHighpassFilterType HighpassFilterType
        {
            get
            {
                return (MeasurementHighpassFilterType)((DalleVex.API.IHighpassFilterMeasurement)this.Instance).HighpassFilterType;
            }
            set
            {
                ((DalleVex.API.IHighpassFilterMeasurement)this.Instance).HighpassFilterType = (DalleVex.API.MeasurementHighpassFilterType)value;
            }
        }

    }
}
