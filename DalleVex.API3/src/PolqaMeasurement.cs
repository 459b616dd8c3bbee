using System;
using System.Linq;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    // Class representing the POLQA Measurement.
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class PolqaMeasurement
    {
        /// <summary>
        /// Several members below cast this object to other interfaces (IMeasurement,
        /// IMeasurementBase, IBatchMeasurement and the save-to-file interfaces). Each cast throws
        /// InvalidCastException if the object does not implement that interface.
        /// </summary>
        internal IPolqaMeasurement Instance { get;}

        internal PolqaMeasurement(
            IPolqaMeasurement instance)
        {
            this.Instance = instance;
        }

        #region IPolqaMeasurement implementation
        // Returns the global settings for measurement and generator analog ranges.
        public AnalogInputRanges AnalogInputRanges
        {
            get { return new AnalogInputRanges(this.Instance.AnalogInputRanges); }
        }
        // Returns generator settings
        public PolqaGenerator Generator
        {
            // Each read builds a fresh PolqaGenerator wrapper, so caching it or creating it again
            // reaches the same generator state.
            get { return new PolqaGenerator(this.Instance.Generator); }
        }
        // controls how long the generator will generate output
        public DoubleSetting ExtendAcquisition
        {
            get { return new DoubleSetting(this.Instance.ExtendAcquisition); }
        }
        // Gets current reference file, or sets reference file to use for Polqa measurement.
        public string ReferenceFile
        {
            get { return this.Instance.ReferenceFile; }
            set { this.Instance.ReferenceFile = value; }
        }
        // Returns array of all the currently available Polqa reference file names.
        public string[] ReferenceFileNames
        {
            get { return this.Instance.ReferenceFileNames; }
        }
        // Returns or sets whether or not POLQA should automatically compute resampling ratios and signal delay to align recorded and reference signals.
        // If AutoResamplingAdjustmentEnabled is set to false, the user can specify all acquired signal recording parameters manually.
        public bool AutoResamplingAdjustment
        {
            get { return this.Instance.AutoResamplingAdjustment; }
            set { this.Instance.AutoResamplingAdjustment = value; }
        }
        // Returns or sets whether or not POLQA should automatically compute and apply amplitude correction to acquired signal.
        // If AutoLevelAlignmentAdjustmentEnabled is set to false, the user can specify all acquired recorded signal alignment parameters manually.
        public bool AutoLevelAlignmentAdjustment
        {
            get { return this.Instance.AutoLevelAlignmentAdjustment; }
            set { this.Instance.AutoLevelAlignmentAdjustment = value; }
        }
        // Sets the POLQA measurement modes..
        public PolqaAnalysisMode Mode
        {
            get
            {
                return (PolqaAnalysisMode)this.Instance.Mode;
            }
            set
            {
                this.Instance.Mode = (DalleVex.API.PolqaAnalysisMode)value;
            }
        }
        // Sets the POLQA ITU version. 
        public PolqaItuVersion ItuVersion
        {
            get
            {
                return (PolqaItuVersion)this.Instance.ItuVersion;
            }
            set
            {
                this.Instance.ItuVersion = (DalleVex.API.PolqaItuVersion)value;
            }
        }
        // Enables or disables high accuracy mode. High accuracy mode provides for increased measurement accuracy, but reduces the responsiveness of the
        // POLQA analyzer to changes in delay and latency. Disable this feature with delay and latency may vary or calls are brief.
        public bool HighAccuracyMode
        {
            get
            {
                return this.Instance.HighAccuracyMode;
            }
            set
            {
                this.Instance.HighAccuracyMode = value;
            }
        }
        // Gets the instance of the overload reference setting.It can be used to lookup available choices, and 
        // get and set the current choice for the POLQA Overload Reference feature.
        public DoubleSetting OverloadReference
        {
            get { return new DoubleSetting(this.Instance.OverloadReference); }
        }
        // Returns the POLQA meter graph.
        public PolqaMeterGraph G107
        {
            get
            {
                // G107 and Mos are both wrapped as PolqaMeterGraph. They differ only in which
                // property of the wrapped object is read.
                return new PolqaMeterGraph(Instance.G107);
            }
        }
        // Returns the POLQA meter graph.
        public PolqaMeterGraph Mos
        {
            get
            {
                return new PolqaMeterGraph(Instance.Mos);
            }
        }
        // Returns the Mos vs Time Graph.
        public XYGraph MosVsTime
        {
            get
            {
                return new XYGraph(Instance.MosVsTime);
            }
        }
        // Returns the average delay between reference and acquired waveforms.
        public MeterGraph AverageDelay
        {
            get
            {
                return new MeterGraph(Instance.AverageDelay);
            }
        }
        // Returns the Delay vs Time Graph.
        public XYGraph DelayVsTime
        {
            get
            {
                return new XYGraph(Instance.DelayVsTime);
            }
        }
        // Returns the Delay vs Time Graph.
        public XYGraph DelayVsTimeResampled
        {
            get
            {
                return new XYGraph(Instance.DelayVsTimeResampled);
            }
        }
        // Returns the reference waveform.
        public XYGraph ReferenceWaveform
        {
            get
            {
                return new XYGraph(Instance.ReferenceWaveform);
            }
        }
        // Returns the acquired waveform.
        public PolqaAcquiredWaveformGraph AcquiredWaveform
        {
            get
            {
                return new PolqaAcquiredWaveformGraph(Instance.AcquiredWaveform);
            }
        }
        // Returns the Polqa result data.
        public TabularResult PolqaResultData
        {
            get
            {
                return new TabularResult(Instance.PolqaResultData);
            }
        }
        // Returns the number of POLQA licensed audio input channels supported in analyzer hardware
        public int NumberOfLicensedChannels
        {
            get
            {
                return Instance.NumberOfLicensedChannels;
            }
        }
        // Read in an audio file to use as a POLQA ref reference waveform. 
        public void LoadReferenceFile(string fileName, bool replaceIfExists)
        {
            Instance.LoadReferenceFile(fileName, replaceIfExists);
        }
        // When executing a batch measurement using multiple startup or multiple iterations, gets/sets whether new data 
        //points should be appended to the measurements.
        public bool Append
        {
            get
            {
                // The cast is evaluated on every access, so a wrapped object without
                // IBatchMeasurementWithAppend fails when this property is used, not when the
                // measurement is built.
                return ((IBatchMeasurementWithAppend)Instance).Append; 
            }
            set
            {
                ((IBatchMeasurementWithAppend)Instance).Append = value;
            }
        }
        // Starts the execution of a batch measurement using its default start up start up mode, start delay and batch size.
        public bool Start()
        {
            // The returned bool is passed back from the batch interface as it is, with no extra
            // handling here.
            return ((IBatchMeasurement)Instance).Start();
        }
        // Returns whether the measurement passed all of its defined limits. True = All limit checks pass; False = 1+ limit failed.
        public bool PassedLimitChecks
        {
            get
            {
                return ((IMeasurement)Instance).PassedLimitChecks;
            }
        }
        // Returns whether the measurement has valid results.
        public bool IsValid
        {
            get
            {
                return ((IMeasurement)Instance).IsValid;
            }
        }
        // Returns the MeasurementType classification for the measurement.
        public MeasurementType MeasurementType
        {
            get
            {
                return (MeasurementType)((IMeasurement)Instance).MeasurementType;
            }
        }
        // Gets and sets the name of a measurement.
        public string Name
        {
            get
            {
                return ((IMeasurement)Instance).Name;
            }
            set
            {
                ((IMeasurement)Instance).Name = value;
            }
        }
        // Returns the file analysis settings.
        public FileAnalysisSettings FileAnalysisSettings
        {
            get
            {
                return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings);
            }
        }
        // Controls if the Selector for the measurement is visible in the DalleVex TelviRix application.
        public bool SelectorVisible
        {
            get
            {
                return ((IMeasurement)Instance).SelectorVisible;
            }
            set
            {
                ((IMeasurement)Instance).SelectorVisible = value;
            }
        }
        // Controls if the data set collection is visible in the DalleVex TelviRix application.
        public bool DataSetsGridVisible
        {
            get
            {
                return ((IMeasurement)Instance).DataSetsGridVisible;
            }
            set
            {
                ((IMeasurement)Instance).DataSetsGridVisible = value;
            }
        }
        // If a measurement has been added to a sequence, then returns the sequence measurement measurement used.
        // If the measurement has not been added to a sequence, then returns null.
        public SequenceMeasurement SequenceMeasurement
        {
            get
            {
                return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement);
            }
        }
        // Executes the analyze files operations on all audio files for the measurement and 
        // report if the analysis was successful.
        public bool AnalyzeFiles()
        {
            return ((IMeasurement)Instance).AnalyzeFiles();
        }
        // All of the available graph for the measurement.
        public GraphCollection Graphs
        {
            get { return new GraphCollection(((IMeasurementBase)Instance).Graphs); }
        }
        // Display the specified result graph from the measurement Graphs collection.
        public void ShowGraph(int index)
        {
            ((IMeasurementBase)Instance).ShowGraph(index);
        }
        // Display the specified result graph by name.
        public void ShowGraph(string name)
        {
            ((IMeasurementBase)Instance).ShowGraph(name);
        }
        // Controls if a sequence result should be visible in the DalleVex TelviRix application GUI.
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            Instance.SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
        }
        // Returns if a sequence result is visible in the DalleVex TelviRix application GUI.
        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        // Sets the notes for the sequence result data.
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            Instance.SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
        }
        // Returns the notes for the sequence result data.
        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        // Returns the timestamp for the sequence result data.
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        // Deletes a specific data collection for a measurement.
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            ((IMeasurementBase)Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        // Deletes all data collections for a measurement.
        public void ClearData()
        {
            ((IMeasurementBase)Instance).ClearData();
        }
        // Exports data from a sequence or program step to a tab delimited ASCII file.
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
        }
        // Exports data from a sequence or program step to a tab delimited ASCII file.
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }
        // Exports data from a sequence or program step to a tab delimited ASCII file.
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
        }
        // Creates default measurement export settings to be used for a ExportData method
        public MeasurementExportSettings CreateExportSettings()
        {
            // The returned settings wrap the object made by the measurement. ExportData(string,
            // MeasurementExportSettings) passes settings.Instance back, so a null settings
            // argument there throws NullReferenceException before the wrapped call is reached.
            return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
        }
        // Gets/Sets whether to save the acquisition to a file.
        // Saving the acquisition can use up drive space very quickly. Only data from the last file is retained.
        public bool SaveAcquisitionToFile
        {
            get
            {
                // SaveAcquisitionToFile and SavedAcquisitionAudioType go through
                // ISaveAcquisitionToFileSettings. The file name, folder, bit depth and replace
                // flag go through ISaveDataToWavFileSettings, so the wrapped object needs both
                // interfaces.
                return ((ISaveAcquisitionToFileSettings)Instance).SaveAcquisitionToFile; 
            }
            set
            {
                ((ISaveAcquisitionToFileSettings)Instance).SaveAcquisitionToFile = value;
            }
        }
        // Gets/Sets the acquired audio file type.
        public RecordedAudioType SavedAcquisitionAudioType
        {
            get
            {
                return (RecordedAudioType)((ISaveAcquisitionToFileSettings)Instance).SavedAcquisitionAudioType;
            }
            set
            {
                ((ISaveAcquisitionToFileSettings)Instance).SavedAcquisitionAudioType = (DalleVex.API.RecordedAudioType)value;
            }
        }
        // Gets/Sets that the file should always replaced.
        public bool ReplaceSavedFile
        {
            get
            {
                return ((ISaveDataToWavFileSettings)Instance).ReplaceSavedFile;
            }
            set
            {
                ((ISaveDataToWavFileSettings)Instance).ReplaceSavedFile = value;
            }
        }
        // Returns the audio file bit depth.
        public SavedAcquisitionBitDepthType SavedAcquisitionBitDepth
        {
            get
            {
                return (SavedAcquisitionBitDepthType)((ISaveDataToWavFileSettings)Instance).SavedAcquisitionBitDepth;
            }
            set
            {
                ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionBitDepth = (DalleVex.API.SavedAcquisitionBitDepthType)value;
            }
        }
        // Returns the audio file folder name.
        public string SavedAcquisitionFolderName
        {
            get
            {
                return ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionFolderName;
            }
            set
            {
                ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionFolderName = value;
            }
        }
        // Returns/Sets the audio file name.
        public string SavedAcquisitionFileName
        {
            get
            {
                return ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionFileName;
            }
            set
            {
                ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionFileName = value;
            }
        }
    
        #endregion
    }
}
