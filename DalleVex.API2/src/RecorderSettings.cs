using System;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <summary>A grouping of properites that are the settings of the recorder.</summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class RecorderSettings 
    {
        internal readonly IRecorderSettings Instance;
        internal RecorderSettings(IRecorderSettings instance) { Instance = instance; }
        /// <summary>Sets a value that indicates if the amplitude sweep method or the swept measurement time method will be used.
        /// The measurement run mode.</summary>
        public TimeSweepRunMode Mode
        {
            get
            {
                return Instance.Mode;
            }
            set
            {
                Instance.Mode = value;
            }
        }
        /// <summary>Sets the duration, in seconds, of the measurements.
        /// The duration, in seconds, of the measurements.
        /// <br /><br /><b><i>Set a valid time period in seconds to continuously create swept measurements for, i.e., 20.000 ms to 1.000 S.</i></b></summary>
        public double FixedTime
        {
            get
            {
                return Instance.FixedTime;
            }
            set
            {
                Instance.FixedTime = value;
            }
        }
        /// <summary>Sets the time to wait after a recorder trigger preceding the beginning of the analysis; Scales with time.
        /// The time to delay; Scales with time.</summary>
        public double PreSweepDelay
        {
            get
            {
                return Instance.PreSweepDelay;
            }
            set
            {
                Instance.PreSweepDelay = value;
            }
        }
        /// <summary>Returns a grouping of properties that configure how a amplitude sweep is to be nested inside another, or vice-versa.
        /// The amplitude sweep settings.</summary>
        public NestedSweepSettings NestedSweep
        {
            get
            {
                return new NestedSweepSettings(Instance.NestedSweep);
            }
        }
        /// <summary>Sets the approximate reading rate.  The magnitude of the reading rates may vary depending on the window size and average settings.
        /// The reading rate.
        /// <br /><br /><b><i>The actual reading rate depends on the window size and averaging settings.</i></b></summary>
        public RecorderReadingRate ReadingRate
        {
            get
            {
                return Instance.ReadingRate;
            }
            set
            {
                Instance.ReadingRate = value;
            }
        }
        /// <summary>Sets a value that specifies whether to repeat measuring until a reading becomes stable; Time consuming.
        /// v The enable / disable flag.</summary>
        public bool MakeSettledReadings
        {
            get
            {
                return Instance.MakeSettledReadings;
            }
            set
            {
                Instance.MakeSettledReadings = value;
            }
        }
        /// <summary>Sets the trigger source.
        /// The trigger source.
        /// <br /><br /><b><i>No input = Measure will run continuously
        /// Digital Input = Measure will trigger on rising or falling edge of digital signal on digital input port
        /// Level Detector = Measure will trigger crossing specified threshold level on analog input port</i></b></summary>
        public TriggerType Trigger
        {
            get
            {
                return Instance.Trigger;
            }
            set
            {
                Instance.Trigger = value;
            }
        }
        /// <summary>Sets the input for the level trigger.
        /// The input port.</summary>
        public TelviRixInputSelection TriggerInput
        {
            get
            {
                return Instance.TriggerInput;
            }
            set
            {
                Instance.TriggerInput = value;
            }
        }
        /// <summary>Sets the measurement level threshold value or voltage threshold level for the external trigger along with the units in a string expression.
        /// Sets the trigger level value or voltage threshold level (percentage of full scale input) for the external trigger.</summary>
        public DoubleSetting TriggerLevel
        {
            get
            {
                return new DoubleSetting(Instance.TriggerLevel);
            }
        }
        /// <summary>Sets the level slope.
        /// the trigger level slope</summary>
        public LevelSlopeType LevelTriggerSlope
        {
            get
            {
                return Instance.LevelTriggerSlope;
            }
            set
            {
                Instance.LevelTriggerSlope = value;
            }
        }
        /// <summary>Sets if mode = Det and amp sweep, for Level trigger on THD/IMD, hum, etc.
        /// the input index</summary>
        public InputChannelIndex TriggerChannel
        {
            get
            {
                return Instance.TriggerChannel;
            }
            set
            {
                Instance.TriggerChannel = value;
            }
        }
        /// <summary>Sets the amount of time the recorder should wait for a trigger event before timing out.
        /// The amount of time before timeout is reached.</summary>
        public double TriggerTimeout
        {
            get
            {
                return Instance.TriggerTimeout;
            }
            set
            {
                Instance.TriggerTimeout = value;
            }
        }
        /// <summary>Sets a value that specifies whether measurement data are appended to the existing data, or cleared; starts with a fresh data set.
        /// Indicates the value to use for the respective operation.</summary>
        public Boolean Append
        {
            get
            {
                return ((IBenchModeMeasurement)Instance).Append;
            }
            set
            {
                ((IBenchModeMeasurement)Instance).Append = value;
            }
        }
        /// <summary>Sets a value that specifies the repeat state of the measurement; starts measurement repeatedly.
        /// Indicates the value to use for the respective operation.</summary>
        public Boolean Repeat
        {
            get
            {
                return ((IBenchModeMeasurement)Instance).Repeat;
            }
            set
            {
                ((IBenchModeMeasurement)Instance).Repeat = value;
            }
        }
        /// <summary>Gets a value that indicates whether the measurement is started.
        /// true if the measurement started, otherwise false.</summary>
        public Boolean IsStarted
        {
            get
            {
                return ((IBenchModeMeasurement)Instance).IsStarted;
            }
        }
        /// <summary>Gets a value that indicates whether the measurement has error.
        /// true if the measurement has error, otherwise false.</summary>
        public Boolean HasError
        {
            get
            {
                return ((IBenchModeMeasurement)Instance).HasError;
            }
        }
        /// <summary>Gets the last error code.
        /// the error code.</summary>
        public APError LastErrorCode
        {
            get
            {
                return ((IBenchModeMeasurement)Instance).LastErrorCode;
            }
        }
        /// <summary>Gets the last error message.
        /// the error message.</summary>
        public String LastErrorMessage
        {
            get
            {
                return ((IBenchModeMeasurement)Instance).LastErrorMessage;
            }
        }
        /// <summary>Gets the function type of measurement.
        /// the function type.</summary>
        public BenchTestFunction Function
        {
            get
            {
                return ((IBenchModeMeasurement)Instance).Function;
            }
        }
        /// <summary>Used to start running a bench measurement.
        /// This method is only valid for bench test mode; Use Sequence mode to use Sequence.Run... to run the measurement
        /// </summary>
        public void Start()
        {
            ((IBenchModeMeasurement)Instance).Start();
        }
        /// <summary>Used to analyze or apply assigned tests to the acquired data after a Start, and Stop; Must be stopped first.
        /// </summary>
        public void Analyze()
        {
            ((IBenchModeMeasurement)Instance).Analyze();
        }
        /// <summary>Used to stop current measurement if it is running.
        /// This method is only valid for bench test mode; Use Sequence.Abort():bool for sequence mode
        /// </summary>
        public void Stop()
        {
            ((IBenchModeMeasurement)Instance).Stop();
        }
        /// <summary>Brings the measurement to the foreground of the TelviRix desktop.
        /// </summary>
        public void Show()
        {
            ((IBenchModeMeasurement)Instance).Show();
        }
        /// <summary>Gets a grouping of graphs one for each output/input.
        /// the collection of graphs</summary>
        public GraphCollection Graphs
        {
            get
            {
                return new GraphCollection(((IMeasurementBase)Instance).Graphs);
            }
        }
        /// <summary>Brings the graph to the foreground at the specified index.
        /// The index of the graph.</summary>
        public void ShowGraph(Int32 index)
        {
            ((IMeasurementBase)Instance).ShowGraph(index);
        }
        /// <summary>Brings the graph to the foreground at the specified name.
        /// The name of the graph.</summary>
        public void ShowGraph(String name)
        {
            ((IMeasurementBase)Instance).ShowGraph(name);
        }
        /// <summary>Sets the dataset as visible for the specified data type.
        /// The type of the data.
        /// The index of the data.
        /// The value indicating if the data is visible.</summary>
        public void SetDataVisible(SourceDataType dataType, Int32 dataIndex, Boolean show)
        {
            ((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show);
        }
        /// <summary>Gets a value indicating whether dataset is visible for the specified data type.
        /// The type of the data.
        /// The index of the data.
        /// true if visible and false if invisible</summary>
        public Boolean GetDataVisible(SourceDataType dataType, Int32 dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex);
        }
        /// <summary>Sets the notes on the specified dataset.
        /// The type of the data.
        /// The index of the data.
        /// The notes to set.</summary>
        public void SetDataNotes(SourceDataType dataType, Int32 dataIndex, String notes)
        {
            ((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);
        }
        /// <summary>Gets the notes on the specified dataset.
        /// The type of the data.
        /// The index of the data.
        /// the notes for the specified dataset</summary>
        public String GetDataNotes(SourceDataType dataType, Int32 dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex);
        }
        /// <summary>Gets the timestamp of the specified dataset.
        /// The type of the data.
        /// The index of the data.
        /// the timestamp for the dataset</summary>
        public DateTime GetDataTimestamp(SourceDataType dataType, Int32 dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex);
        }
        /// <summary>Clears the dataset of the specified data type.
        /// The type of the data.
        /// The index of the data.</summary>
        public void ClearData(SourceDataType dataType, Int32 dataIndex)
        {
            ((IMeasurementBase)Instance).ClearData(dataType, dataIndex);
        }
        /// <summary>Clears all datasets in this parameter.
        /// </summary>
        public void ClearData()
        {
            ((IMeasurementBase)Instance).ClearData();
        }
        /// <summary>Used to export measurement data to file.
        /// Csv graph format does not contain any pixel data per section as per other export formats.  Maximum # points available will be used for export.
        /// The path to the output file.
        /// The value indicating the number of graph points per pixel of section.
        /// The value indicating if existing file of this name is overwritten or appended</summary>
        public void ExportData(String fileName, NumberOfGraphPoints numberOfGraphPoints, Boolean appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
        }
        /// <summary>Used to export measurement data to file.
        /// Csv graph format does not contain any pixel data per section as per other export formats.
        /// Line ends are clipped to the visible section area when exporting for the Csv format.
        /// The path to the output file.
        /// The value indicating the number of graph points per pixel of section.
        /// The value indicating how many points are exported across the section.
        /// The value indicating if existing file of this name is overwritten or appended</summary>
        public void ExportData(String fileName, NumberOfGraphPoints numberOfGraphPoints, Int32 pointCount, Boolean appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
        }
        /// <summary>Used to export measurement data to file using export settings.
        /// The path to the output file.
        /// The value indicating the export settings.</summary>
        public void ExportData(String fileName, MeasurementExportSettings settings)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
        }
        /// <summary>Used to create export settings for measurement data corresponding to this measurement.
        /// The value indicating the export settings.</summary>
        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
        }
        /// <summary>Sets a value that indicates if the final recorded audio output is to be saved in a Wave file.
        /// Indicates if final recorded audio is saved or not.
        /// <br /><br /><b><i>If True, acquired audio data from the measurement(s) is saved to a wave file on the computer.
        /// If False, no audio data is saved.</i></b></summary>
        public Boolean SaveAcquisitionToFile
        {
            get
            {
                return ((ISaveAcquisitionToFileSettings)Instance).SaveAcquisitionToFile;
            }
            set
            {
                ((ISaveAcquisitionToFileSettings)Instance).SaveAcquisitionToFile = value;
            }
        }
        /// <summary>Sets a value that indicates whether to save the audio data acquired by the measurement in the RawAudio or WavFile file type.
        /// Indicates the audio type saved in RawAudio, Saving audio with no pre-process is faster and requires less disk space WavFile output saves as Wav format.</summary>
        public RecordedAudioType SavedAcquisitionAudioType
        {
            get
            {
                return ((ISaveAcquisitionToFileSettings)Instance).SavedAcquisitionAudioType;
            }
            set
            {
                ((ISaveAcquisitionToFileSettings)Instance).SavedAcquisitionAudioType = value;
            }
        }
        /// <summary>Sets the a value that indicate whether to replace the saved wav file or overwrite measurement saved audio data.
        /// v The flag.</summary>
        public Boolean ReplaceSavedFile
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
        /// <summary>Sets the bit depth of the saved audio data to 16 or 32 bits.
        /// the bit depth.</summary>
        public SavedAcquisitionBitDepthType SavedAcquisitionBitDepth
        {
            get
            {
                return ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionBitDepth;
            }
            set
            {
                ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionBitDepth = value;
            }
        }
        /// <summary>Sets the folder name in which the test system places acquired data to the specified name.
        /// The name of the folder.</summary>
        public String SavedAcquisitionFolderName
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
        /// <summary>Sets the custom name of the audio file to which acquired audio data will be saved.
        /// The name of the file.</summary>
        public String SavedAcquisitionFileName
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
        /// <summary>Returns a collection of objects that represent the channel-specific logarithmic level results from the analysis.
        /// Returns the level results graph object.</summary>
        public XYGraph Level
        {
            get
            {
                return new XYGraph(((IRecorderResults)Instance).Level);
            }
        }
        /// <summary>Returns a collection of objects that represent the channel-specific logarithmic gain results from the analysis.
        /// Returns the gain results graph object.</summary>
        public XYGraph Gain
        {
            get
            {
                return new XYGraph(((IRecorderResults)Instance).Gain);
            }
        }
        /// <summary>Returns a collection of objects that represent the channel-specific phase results from the analysis.
        /// Returns the phase results graph object.</summary>
        public XYGraph Phase
        {
            get
            {
                return new XYGraph(((IRecorderResults)Instance).Phase);
            }
        }
        /// <summary>Returns a collection of objects that represent the channel-specific THD+N level results from the analysis.
        /// Returns the THD+N level results graph object.</summary>
        public XYGraph ThdNLevel
        {
            get
            {
                return new XYGraph(((IRecorderResults)Instance).ThdNLevel);
            }
        }
        /// <summary>Returns a collection of objects that represent the channel-specific logarithmic THD+N ratio results from the analysis.
        /// Returns the THD+N ratio results graph object.</summary>
        public XYGraph ThdNRatio
        {
            get
            {
                return new XYGraph(((IRecorderResults)Instance).ThdNRatio);
            }
        }
        /// <summary>Returns a collection of objects that represent the channel-specific jitter results from the analysis.
        /// Returns the average jitter level results graph object.</summary>
        public XYGraph AverageJitterLevel
        {
            get
            {
                return new XYGraph(((IRecorderResults)Instance).AverageJitterLevel);
            }
        }
        /// <summary>Returns a collection of objects that represent the channel-specific SINAD level results from the analysis.
        /// Returns the SINAD level results graph object.</summary>
        public XYGraph Sinad
        {
            get
            {
                return new XYGraph(((IRecorderResults)Instance).Sinad);
            }
        }
        /// <summary>Returns a collection of objects that represent the channel-specific sequential bit error rate results from the analysis.
        /// Returns the error rates results graph object.</summary>
        public XYGraph ErrorRate
        {
            get
            {
                return new XYGraph(((IRecorderResults)Instance).ErrorRate);
            }
        }
        /// <summary>Returns a collection of objects that represent the channel-specific bandpass level results from the analysis.
        /// Returns the bandpass level results graph object.</summary>
        public XYGraph BandpassLevel
        {
            get
            {
                return new XYGraph(((IRecorderResults)Instance).BandpassLevel);
            }
        }
        /// <summary>Returns a collection of objects that represent the channel-specific crest factor results from the analysis.
        /// Returns the crest factor results graph object.</summary>
        public XYGraph CrestFactor
        {
            get
            {
                return new XYGraph(((IRecorderResults)Instance).CrestFactor);
            }
        }
        /// <summary>Returns a collection of objects that represent the channel-specific frequency measurement results from the analysis.
        /// Returns the frequency results graph object.</summary>
        public XYGraph Frequency
        {
            get
            {
                return new XYGraph(((IRecorderResults)Instance).Frequency);
            }
        }
        /// <summary>Returns a collection of objects that represent the channel-specific peak level results from the analysis.
        /// Returns the peak level results graph object.</summary>
        public XYGraph PeakLevel
        {
            get
            {
                return new XYGraph(((IRecorderResults)Instance).PeakLevel);
            }
        }
        /// <summary>Returns a collection of objects that represent the channel-specific input sample rate results from the analysis.
        /// Returns the input sample rate results graph object.</summary>
        public XYGraph InputSampleRate
        {
            get
            {
                return new XYGraph(((IRecorderResults)Instance).InputSampleRate);
            }
        }
        /// <summary>Returns a collection of objects that represent the channel-specific IMD ratio results from the analysis.
        /// Returns the IMD ratio graph object.</summary>
        public XYGraph ImdRatio
        {
            get
            {
                return new XYGraph(((IRecorderResults)Instance).ImdRatio);
            }
        }
        /// <summary>Returns a collection of objects that represent the channel-specific logarithmic RMS-level ratio results from the analysis.
        /// Returns the RMS level ratio results graph object.</summary>
        public XYGraph RmsLevelRatio
        {
            get
            {
                return new XYGraph(((IRecorderResults)Instance).RmsLevelRatio);
            }
        }
        /// <summary>Returns a collection of objects that represent the channel-specific digital interface levels results resulting from the analysis.
        /// Returns the digital interface levels results graph object.</summary>
        public XYGraph DigitalInterfaceLevel
        {
            get
            {
                return new XYGraph(((IRecorderResults)Instance).DigitalInterfaceLevel);
            }
        }
        /// <summary>Returns a collection of objects that represent the channel-specific DC level results resulting from the analysis.
        /// Returns the DC level results graph object.</summary>
        public XYGraph DcLevel
        {
            get
            {
                return new XYGraph(((IRecorderResults)Instance).DcLevel);
            }
        }
        /// <summary>Returns a collection of objects that represent the channel-specific DCX resistance results resulting from the analysis.
        /// Returns the DCX resistance results graph object.</summary>
        public XYGraph ResistanceDcx
        {
            get
            {
                return new XYGraph(((IRecorderResults)Instance).ResistanceDcx);
            }
        }
        /// <summary>Returns a collection of objects that represent the channel-specific DCX level results resulting from the analysis.
        /// Returns the DCX DC level results graph object.</summary>
        public XYGraph DcLevelDcx
        {
            get
            {
                return new XYGraph(((IRecorderResults)Instance).DcLevelDcx);
            }
        }
        /// <summary>Returns a collection of objects that represent the results of Crest Factor vs. Measured Level results resulting from the analysis.
        /// Returns the crest factor vs. measured level results graph object.</summary>
        public XYGraph CrestFactorVsMeasuredLevel
        {
            get
            {
                return new XYGraph(((IRecorderResults)Instance).CrestFactorVsMeasuredLevel);
            }
        }
    }
}
