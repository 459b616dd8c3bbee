using System;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <summary>
    /// This measurement is used to add dialogs that allow the user to display custom text or pictures, play a sound, set a timeout, or evaluate button pushes.
    /// It is also able to run Windows scripts (batch files, etc.), run external programs, preview Microsoft Word documents, and preview external text documents.
    /// </summary>
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class PassFailMeasurement
    {
        internal readonly IPassFailMeasurement Instance;

        internal PassFailMeasurement(IPassFailMeasurement instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Text to display in the dialog.
        /// </summary>
        public string Text
        {
            get
            {
                return Instance.Text;
            }
            set
            {
                Instance.Text = value;
            }
        }

        /// <summary>
        /// RTF to display in the dialog. This property is ignored in sequences.
        /// </summary>
        public string RTF
        {
            get
            {
                return Instance.RTF;
            }
            set
            {
                Instance.RTF = value;
            }
        }

        /// <summary>
        /// Whether or not to show the Cancel button in addition to the Pass and Fail buttons.
        /// </summary>
        public bool ShowCancel
        {
            get
            {
                return Instance.ShowCancel;
            }
            set
            {
                Instance.ShowCancel = value;
            }
        }

        /// <summary>
        /// Whether or not to play a sound when the dialog is displayed.
        /// </summary>
        public bool PlayAlertSound
        {
            get
            {
                return Instance.PlayAlertSound;
            }
            set
            {
                Instance.PlayAlertSound = value;
            }
        }

        /// <summary>
        /// Whether or not to cancel the dialog if too much time elapses before the user selects a button.
        /// </summary>
        public bool TimeoutEnabled
        {
            get
            {
                return Instance.TimeoutEnabled;
            }
            set
            {
                Instance.TimeoutEnabled = value;
            }
        }

        /// <summary>
        /// Amount of time to wait for the user to select a button.
        /// </summary>
        public double TimeoutInSeconds
        {
            get
            {
                return Instance.TimeoutInSeconds;
            }
            set
            {
                Instance.TimeoutInSeconds = value;
            }
        }

        /// <summary>
        /// Name on the Pass button. If this is null or empty, &quot;Pass&quot; is used.
        /// </summary>
        public string PassButtonLabel
        {
            get
            {
                return Instance.PassButtonLabel;
            }
            set
            {
                Instance.PassButtonLabel = value;
            }
        }

        /// <summary>
        /// Name on the Fail button. If this is null or empty, &quot;Fail&quot; is used.
        /// </summary>
        public string FailButtonLabel
        {
            get
            {
                return Instance.FailButtonLabel;
            }
            set
            {
                Instance.FailButtonLabel = value;
            }
        }

        /// <summary>
        /// Whether this measurement runs once every time, or every time except the first time through a sequence.
        /// </summary>
        public PassFailRunMode RunMode
        {
            get
            {
                return Instance.RunMode;
            }
            set
            {
                Instance.RunMode = value;
            }
        }

        /// <summary>
        /// Settings for the program option of the Pass/Fail measurement. Because Pass/Fail programs are run asynchronously, this option can only be evaluated when the dialog displays. It cannot run silently in sequences. If the actual output value differs from the expected output value, the dialog measurement can either fail or pass depending on the result of the duplicate number test. If there are any errors running the program or the dialog is cancelled or times out, the result is always false.
        /// </summary>
        public PassFailProgramSettings ProgramSettings
        {
            get
            {
                return new PassFailProgramSettings(Instance.ProgramSettings);
            }
        }

        /// <summary>
        /// Settings for the text file option of the Pass/Fail measurement. Because text file contents update asynchronously, this option can only be evaluated when the dialog displays. It cannot run silently in sequences. If the actual output value differs from the expected output value, the dialog measurement can either fail or pass depending on the result of the duplicate number test. If there are any errors running the program or the dialog is cancelled or times out, the result is always false.
        /// </summary>
        public PassFailTextFileSettings TextFileSettings
        {
            get
            {
                return new PassFailTextFileSettings(Instance.TextFileSettings);
            }
        }

        /// <summary>
        /// Load an image from a file on disk.
        /// </summary>
        public void LoadImage(string fileName, bool replaceIfExists)
        {
            Instance.LoadImage(fileName, replaceIfExists);
        }

        /// <summary>
        /// Clears the loaded image.
        /// </summary>
        public void ClearImage()
        {
            Instance.ClearImage();
        }

        /// <summary>
        /// True when all of the dataset values are within limits.
        /// </summary>
        /// <remarks>This property cannot be set but can be used in equations.</remarks>
        public bool PassedLimitChecks
        {
            get { return ((IMeasurement)Instance).PassedLimitChecks; }
        }

        /// <summary>
        /// True when the measurement is valid. If the source signal is too small or too large, the measurement is invalid.
        /// </summary>
        /// <remarks>This property cannot be set but can be used in equations.</remarks>
        public bool IsValid
        {
            get { return ((IMeasurement)Instance).IsValid; }
        }

        /// <summary>
        /// Measurement type of this measurement.
        /// </summary>
        /// <remarks>This property cannot be set but can be used in equations.</remarks>
        public MeasurementType MeasurementType
        {
            get { return ((IMeasurement)Instance).MeasurementType; }
        }

        /// <summary>
        /// Name of the measurement. However, not all measurements have names. For example, FRAnalyzer, Wow, THD, Flutter, TIM, Speed, DPhase, Phase, DotNoise, TDROscillator, and Dashboard do not. Setting this property to a name that is not unique has no effect.
        /// </summary>
        /// <remarks>There is also a similar IMeasurementBase.Name property that applies to measurements that are present in the Meas Bar.</remarks>
        public string Name
        {
            get { return ((IMeasurement)Instance).Name; }
            set { ((IMeasurement)Instance).Name = value; }
        }

        /// <summary>
        /// FileAnalysisSettings used to analyze the data used to calculate this measurement.
        /// </summary>
        public FileAnalysisSettings FileAnalysisSettings
        {
            get { return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings); }
        }

        /// <summary>
        /// True if the measurement is visible in the Meas Bar.
        /// </summary>
        /// <remarks>Use this property to add or remove a measurement in the Meas Bar.</remarks>
        public bool SelectorVisible
        {
            get { return ((IMeasurement)Instance).SelectorVisible; }
            set { ((IMeasurement)Instance).SelectorVisible = value; }
        }

        /// <summary>
        /// Show or hide the data sets grid.
        /// </summary>
        public bool DataSetsGridVisible
        {
            get { return ((IMeasurement)Instance).DataSetsGridVisible; }
            set { ((IMeasurement)Instance).DataSetsGridVisible = value; }
        }

        public SequenceMeasurement SequenceMeasurement
        {
            get { return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement); }
        }

        public bool AnalyzeFiles()
        {
            return ((IMeasurement)Instance).AnalyzeFiles();
        }

        public GraphCollection Graphs
        {
            get { return new GraphCollection(((IMeasurementBase)Instance).Graphs); }
        }

        /// <summary>
        /// Show a graph by index. When multiple graphs are available, they can be accessed with the Graphs tab in the Properties window.
        /// </summary>
        public void ShowGraph(int index)
        {
            ((IMeasurementBase)Instance).ShowGraph(index);
        }
        /// <summary>
        /// Show a graph by name. When multiple graphs are available, they can be accessed with the Graphs tab in the Properties window.
        /// </summary>
        public void ShowGraph(string name)
        {
            ((IMeasurementBase)Instance).ShowGraph(name);
        }

        /// <summary>
        /// Change whether a data point is shown, i.e. fulfilling the "Enabled" checkbox in the Data Sets grid. Most measurements support multiple datasets, where each data point has an X position, a Y value, and a checkbox that is stored per definition point. This may also show/hide marker lines in graphs.
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            ((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show);
        }
        /// <summary>
        /// Returns whether or not a data point is shown as determined by the "Enabled" checkbox in the Data Sets grid.
        /// </summary>
        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex);
        }

        /// <summary>
        /// Change the user notes on a data point, as determined by the "Notes" field in the Data Sets grid. Most measurements support multiple datasets, where each data point has an X position, a Y value, and a string that is stored per definition point.
        /// </summary>
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            ((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);
        }
        /// <summary>
        /// Gets the user notes on a data point, as determined by the "Notes" field in the Data Sets grid.
        /// </summary>
        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex);
        }
        /// <summary>
        /// Returns the timestamp of when a data point was recorded.
        /// </summary>
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex);
        }
        /// <summary>
        /// Clear a particular data point. Note: There is no undo operation.
        /// </summary>
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            ((IMeasurementBase)Instance).ClearData(dataType, dataIndex);
        }
        /// <summary>
        /// Clear all data points. Note: There is no undo operation.
        /// </summary>
        public void ClearData()
        {
            ((IMeasurementBase)Instance).ClearData();
        }

        /// <summary>
        /// Export the graphical data set of the measurement to a text file. If no graph data has been added, this function has no effect. All valid graph data sets are exported. The sets are blank separated and delimited by two blank lines.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
        }
        /// <summary>
        /// Export the graphical data set of the measurement to a text file. If no graph data has been added, this function has no effect. Only the first valid graph data set is exported.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
        }
        /// <summary>
        /// Export the graphical data set of the measurement to a text file, using a MeasurementExportSettings instance.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
        }
        /// <summary>
        /// Create a Measurement Export Settings object.
        /// </summary>
        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
        }
    }
}
