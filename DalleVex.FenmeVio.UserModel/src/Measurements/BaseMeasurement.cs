using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>
    /// Base of every measurement of a signal path: the user model view of a measurement context of
    /// the project (<see cref="ContextRecord"/>). It keeps the context's results as result objects
    /// (<see cref="ResultCollection"/>), the measurement's filters and file analysis settings, the
    /// settings a report shows in report order, and it runs the measurement: through the view that
    /// listens to the start events, or, with no view, through a blocking action.
    /// </summary>
    public abstract class BaseMeasurement : MarshalByRefObject, IMeasurement, IGeneratorOnOff, INotifyPropertyChanged, IDisposable
    {
        /// <summary>The arguments of <see cref="OnRunBatch"/>: the view runs the batch and sets Success.</summary>
        public class RunBatchEventArgs : EventArgs
        {
            public RunBatchEventArgs(bool generateOnly, Action<MeasurementProgressEventHandler> startFn)
            {
                GenerateOnly = generateOnly;
                StartFn = startFn;
            }

            public bool GenerateOnly { get; }

            public Action<MeasurementProgressEventHandler> StartFn { get; }

            public bool Success { get; set; }
        }

        private readonly Dictionary<string, object> _extraState = new Dictionary<string, object>();
        private ReportSettingsSerializer _reportSerializer = new ReportSettingsSerializer();
        private bool _disposed;

        protected BaseMeasurement(MeasurementContextKind context)
        {
            ContextRecord = context;
            ResultCollection = new ResultCollection(context, context.ResultList, OnNewResultKind);
            foreach (var resultKind in context.ResultList.Items)
                InsertResultIntoCollection(ResultCollection, ResultCollection.Count, resultKind);
            ResultCollection.DataSetEnabledChanged += OnDataSetEnabledChanged;
            ResultCollection.CanEditDataSetsChanged += OnCanEditDataSetsChanged;

            AnalyzeFileSettings = new FileAnalysisSettings(context.FileAnalysisSettings, context.UnitReferences);
            // Only the measurements with filters of their own have filter settings.
            if (context.WeightingFilter != null)
            {
                WeightingFilterSetting = new WeightingFilterTypeSetting(context.WeightingFilter, IncludeWeighting);
                LowpassFilterTypeSetting = new EnumSetting<MeasurementLowpassFilterType>(context.LowpassFilterType);
                LowpassFilterFrequencySetting = new DoubleSetting(context.LowpassCornerFreq, context.UnitReferences);
                HighpassFilterTypeSetting = new EnumSetting<MeasurementHighpassFilterType>(context.HighpassFilterType, IncludeMeasurementHighpassFilter);
                HighpassFilterFrequencySetting = new DoubleSetting(context.HighpassFilterFreq, context.UnitReferences);
            }

            context.Name.ValueChanged += OnNameChanged;
            context.IsActive.ValueChanged += OnIsActiveChanged;
        }

        #region Events

        /// <summary>Raised to a view to run a measurement (its DoAction) in its progress dialog.</summary>
        public event MeasurementActionEventHandler OnStartMeasurement;

        /// <summary>Raised to a view to analyze the files of the measurement.</summary>
        public event MeasurementActionEventHandler OnStartAnalyze;

        /// <summary>Raised to a view to start the generator alone.</summary>
        public event MeasurementActionEventHandler OnStartGenerator;

        /// <summary>Raised to a view to run a batch measurement.</summary>
        public event EventHandler<RunBatchEventArgs> OnRunBatch;

        /// <summary>Raised before the measurement lets go of its context and results.</summary>
        public event EventHandler Disposing;

        /// <summary>Raised when the measurement becomes the active one of the project, or stops being it.</summary>
        public event EventHandler IsVisibleChanged;

        /// <summary>Raised when the name of the measurement (or of its signal path) changes.</summary>
        public event EventHandler FullNameChanged;

        /// <summary>Raised when a data set is shown or hidden.</summary>
        public event EventHandler DataVisibleChanged;

        /// <summary>Raised when the help topic of the measurement changes (a measurement whose topic follows a setting).</summary>
        public event EventHandler HelpIdChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Context, names and state

        /// <summary>The measurement context of the project that this measurement shows and runs.</summary>
        public MeasurementContextKind ContextRecord { get; private set; }

        public SignalPathSetupContext SetupContext => ContextRecord.SetupContext;

        /// <summary>The measurement type of the context.</summary>
        public MeasurementType Type => ContextRecord.ContextType;

        public MeasurementType MeasurementType => Type;

        public string Name
        {
            get { return InvokeServices.DoInvoke(() => ContextRecord.Name.Value); }
            set { InvokeServices.DoInvoke(() => ContextRecord.CustomName.Value = value); }
        }

        public string SignalPathName => InvokeServices.DoInvoke(() => ContextRecord.SignalPath.Name.Value);

        /// <summary>The signal path's name and the measurement's, as windows and exports show them.</summary>
        public string FullName => string.Format("{0}.{1}", SignalPathName, Name);

        /// <summary>Whether this is the active measurement of the project.</summary>
        public bool IsActive => ContextRecord != null && ContextRecord.IsActive.Value;

        public bool IsValid => InvokeServices.DoInvoke(() => ContextRecord.IsValid.Value);

        public bool SelectorVisible
        {
            get { return InvokeServices.DoInvoke(() => ContextRecord.SelectorVisible.Value); }
            set { InvokeServices.DoInvoke(() => ContextRecord.SelectorVisible.Value = value); }
        }

        /// <summary>Whether the data sets grid is shown beside the graphs (kept with the measurement's view state).</summary>
        public bool DataSetsGridVisible
        {
            get
            {
                object value;
                return TryGetExtraStateValue(nameof(DataSetsGridVisible), out value) && (bool)value;
            }
            set { SetExtraStateValue(nameof(DataSetsGridVisible), value); }
        }

        /// <summary>View state a window keeps with its measurement while the measurement lives.</summary>
        public void SetExtraStateValue(string key, object value)
        {
            _extraState[key] = value;
        }

        public bool TryGetExtraStateValue(string key, out object value)
        {
            return _extraState.TryGetValue(key, out value);
        }

        /// <summary>Makes this the active measurement of the project.</summary>
        public void Show()
        {
            InvokeServices.DoInvoke(() => OmManager.Instance.ChangeActiveContext(ContextRecord));
        }

        /// <summary>Removes the measurement from its signal path.</summary>
        public void Delete()
        {
            InvokeServices.DoInvoke(() => ContextRecord.SignalPath.Contexts.Remove(ContextRecord));
        }

        public virtual HelpContextId HelpId => GetHelpId(ContextRecord);

        /// <summary>The help topic of a context: its measurement type's.</summary>
        public static HelpContextId GetHelpId(MeasurementContextKind context)
        {
            HelpContextId id;
            return MeasurementTypeHelpIdLookup.HelpIds.TryGetValue(context.ContextType, out id) ? id : HelpContextId.NoHelp;
        }

        protected void OnHelpIdChanged()
        {
            HelpIdChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void OnNameChanged(object sender, EventArgs e)
        {
            FullNameChanged?.Invoke(this, EventArgs.Empty);
            OnPropertyChanged(nameof(Name));
        }

        private void OnIsActiveChanged(object sender, EventArgs e)
        {
            IsVisibleChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnDataSetEnabledChanged(object sender, EventArgs e)
        {
            DataVisibleChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region What a subclass gives

        /// <summary>The generator of the measurement, or null when it has none.</summary>
        public abstract GenericBaseGenerator BaseGenerator { get; }

        /// <summary>The settling of the measurement's readings, or null when it has none.</summary>
        public abstract SettlingParametersCollection SettlingParameters { get; }

        /// <summary>The waveform file settings of the generator, or null when it plays no file.</summary>
        protected abstract WaveformFileSettings WaveformFileSettings { get; }

        /// <summary>The nested sweep of a sweep measurement, or null.</summary>
        public virtual NestedSweepSettings NestedSweepSettings => null;

        /// <summary>The analog input ranges the measurement uses, or null when it uses none.</summary>
        public virtual AnalogInputRanges InternalAnalogInputRanges => _analogInputRanges ?? (_analogInputRanges = new AnalogInputRanges(ContextRecord));
        private AnalogInputRanges _analogInputRanges;

        public IAnalogInputRanges AnalogInputRanges => InternalAnalogInputRanges;

        /// <summary>
        /// Whether and where the measurement saves the audio it acquires, over the context's recording
        /// settings (its inputs' connectors and the ASIO scaling decide which encoded types it offers);
        /// null for a measurement whose context records nothing.
        /// </summary>
        public RecordToFileSettings RecordSettings => _recordSettings ?? (ContextRecord.RecordFileSettings == null ? null
            : _recordSettings = new RecordToFileSettings(ContextRecord.RecordFileSettings, ContextRecord.AllowEncodedRecordings,
                SetupContext.InputSettings.Select(i => i.EffectiveInputConnector), SetupContext.AsioInputScalingMode));
        private RecordToFileSettings _recordSettings;

        /// <summary>Where and how the measurement's waveform results are saved as WAV files; null for a measurement without waveform results.</summary>
        public SavedWaveformFileSettings SavedWaveformFileSettings => _savedWaveformFileSettings ?? (ContextRecord.SavedWaveformFileSettings == null ? null
            : _savedWaveformFileSettings = new SavedWaveformFileSettings(ContextRecord.SavedWaveformFileSettings));
        private SavedWaveformFileSettings _savedWaveformFileSettings;

        public virtual bool HasGenerator => BaseGenerator != null;

        /// <summary>A generator that plays on its own, outside a measurement run: one the measurement has, in a path that is not a bench test.</summary>
        public bool HasValidContinuousGenerator => HasGenerator && !SetupContext.IsBenchMode;

        /// <summary>Whether a step of the measurement's sequence may be edited.</summary>
        internal virtual bool CanEditMeasurementSequenceStep => true;

        /// <summary>Whether the acquisition and analysis label is shown for the measurement.</summary>
        public virtual bool ShowAcquisitionAndAnalysisLabel => true;

        /// <summary>The folder name under which waveforms of this measurement are looked for.</summary>
        public virtual string BrowseForWaveformsSubFolder => Type.ToString();

        /// <summary>The preference under which the last waveform folder is kept.</summary>
        public virtual string BrowseForWaveformsFolderPrefsKeyName => "BrowseForWaveformsFolder" + Type;

        /// <summary>
        /// The folder a waveform browse starts in: the last one chosen (kept under
        /// <see cref="BrowseForWaveformsFolderPrefsKeyName"/>), else the measurement's folder in the user's documents.
        /// </summary>
        public string BrowseForWaveformsFolder => global::DalleVex.AppServices.SystemPreferences.Instance.GetPreferenceValue(BrowseForWaveformsFolderPrefsKeyName)
            ?? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), BrowseForWaveformsSubFolder);

        /// <summary>Whether a result of the measurement holds acquired data (a change of mode then asks first).</summary>
        public bool HasData => InvokeServices.DoInvoke(() => ResultCollection.Any(r => r.AcquisitionCount > 0));

        #endregion

        #region Filters (null for a measurement without filters of its own)

        public WeightingFilterTypeSetting WeightingFilterSetting { get; private set; }

        public EnumSetting<MeasurementLowpassFilterType> LowpassFilterTypeSetting { get; private set; }

        public DoubleSetting LowpassFilterFrequencySetting { get; private set; }

        public EnumSetting<MeasurementHighpassFilterType> HighpassFilterTypeSetting { get; private set; }

        public DoubleSetting HighpassFilterFrequencySetting { get; private set; }

        public WeightingFilterType NoiseWeighting
        {
            get { return WeightingFilterSetting.Value; }
            set { WeightingFilterSetting.Value = value; }
        }

        /// <summary>Whether the weighting filter applies: a filter other than the signal path's.</summary>
        public bool NoiseWeightingEnabled
        {
            get { return NoiseWeighting != WeightingFilterType.SignalPath; }
            set
            {
                if (!value)
                    NoiseWeighting = WeightingFilterType.SignalPath;
            }
        }

        /// <summary>Whether the lowpass filter applies: a filter other than the signal path's.</summary>
        public bool LowpassFilterFrequencyEnabled
        {
            get { return LowpassFilterType != MeasurementLowpassFilterType.SignalPath; }
            set
            {
                if (!value)
                    LowpassFilterType = MeasurementLowpassFilterType.SignalPath;
            }
        }

        /// <summary>Whether the highpass filter applies: a filter other than the signal path's.</summary>
        public bool HighpassFilterFrequencyEnabled
        {
            get { return HighpassFilterType != MeasurementHighpassFilterType.SignalPath; }
            set
            {
                if (!value)
                    HighpassFilterType = MeasurementHighpassFilterType.SignalPath;
            }
        }

        public MeasurementLowpassFilterType LowpassFilterType
        {
            get { return LowpassFilterTypeSetting.Value; }
            set { LowpassFilterTypeSetting.Value = value; }
        }

        public IDoubleSetting LowpassFilterFrequency => LowpassFilterFrequencySetting;

        public MeasurementHighpassFilterType HighpassFilterType
        {
            get { return HighpassFilterTypeSetting.Value; }
            set { HighpassFilterTypeSetting.Value = value; }
        }

        public IDoubleSetting HighpassFilterFrequency => HighpassFilterFrequencySetting;

        /// <summary>Whether a weighting filter is offered for this measurement; all are, unless a subclass says otherwise.</summary>
        protected virtual bool IncludeWeighting(WeightingFilterType wt) => true;

        /// <summary>Whether a highpass filter type is offered: all but the DC and AC couplings, which continuous sweeps take.</summary>
        protected virtual bool IncludeMeasurementHighpassFilter(MeasurementHighpassFilterType hp) => hp != MeasurementHighpassFilterType.DC && hp != MeasurementHighpassFilterType.AC;

        #endregion

        #region Results

        /// <summary>The results of the measurement, in the order of the context's result list.</summary>
        public ResultCollection ResultCollection { get; private set; }

        public IGraphCollection Graphs => InvokeServices.DoInvoke(() => ResultCollection);

        /// <summary>The result object of a result of the context: the graph, meter or table that shows it.</summary>
        internal virtual ResultBase CreateResult(ResultKindBase resultKind, ResultParameters resultParams)
        {
            return ResultBase.Create(resultKind, resultParams);
        }

        /// <summary>Makes the result object of a result kind and puts it at its place in a collection.</summary>
        protected void InsertResultIntoCollection(ResultCollection collection, int index, ResultKindBase resultKind)
        {
            var result = CreateResult(resultKind, new ResultParameters(this, collection, ContextRecord.AllowMultiInput ? PreferencesType.MultiInput : PreferencesType.SingleInput));
            if (result != null)
                collection.Insert(index, result);
        }

        private void OnNewResultKind(int index, ResultKindBase resultKind)
        {
            InsertResultIntoCollection(ResultCollection, index, resultKind);
        }

        /// <summary>The result shown for a result type, as the API's graph object.</summary>
        protected object GetGraphObject(MeasurementResultType resultType)
        {
            return InvokeServices.DoInvoke(() => (object)ResultCollection[resultType]);
        }

        public bool PassedLimitChecks => InvokeServices.DoInvoke(() => ResultCollection.All(r => r.PassedLimitChecks));

        public bool CanAppend => ResultCollection.AppendSetting != null;

        /// <summary>Whether a run adds its data to the data of the runs before (false, and not set, for a measurement that cannot append).</summary>
        public bool Append
        {
            get { return InvokeServices.DoInvoke(() => CanAppend && ResultCollection.AppendSetting.Value); }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    if (CanAppend)
                        ResultCollection.AppendSetting.Value = value;
                });
            }
        }

        public bool CanImport => ResultCollection.CanImportData;

        public bool CanClearOrExport => ResultCollection.CanClearOrExportData;

        public void ShowGraph(int index)
        {
            InvokeServices.DoInvoke(() =>
            {
                UserModelUtils.CheckRange(index, ResultCollection.Count);
                ResultCollection[index].Show();
            });
        }

        public void ShowGraph(string name)
        {
            InvokeServices.DoInvoke(() =>
            {
                if (!ResultCollection.ContainsResult(name))
                    throw ApiExtensions.MakeException(APError.GraphDoesNotExist);
                ResultCollection[name].Show();
            });
        }

        // API data indices are one-based, DataSet indices zero-based.
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            InvokeServices.DoInvoke(() => ResultCollection.SetDataSetEnabled(new DataSet(dataType.ToDataType(), dataIndex - 1), show));
        }

        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return InvokeServices.DoInvoke(() => ResultCollection.GetDataSetEnabled(new DataSet(dataType.ToDataType(), dataIndex - 1)));
        }

        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            InvokeServices.DoInvoke(() => ResultCollection.SetDataSetNotes(new DataSet(dataType.ToDataType(), dataIndex - 1), notes));
        }

        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return InvokeServices.DoInvoke(() => ResultCollection.GetDataSetNotes(new DataSet(dataType.ToDataType(), dataIndex - 1)));
        }

        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return InvokeServices.DoInvoke(() => ResultCollection.GetTimestamp(new DataSet(dataType.ToDataType(), dataIndex - 1)));
        }

        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            InvokeServices.DoInvoke(() => ResultCollection.ClearData(new DataSet(dataType.ToDataType(), dataIndex - 1)));
        }

        public void ClearData()
        {
            InvokeServices.DoInvoke(() => ResultCollection.ClearData(DataSet.All));
        }

        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints = NumberOfGraphPoints.NumberOfPoints, bool appendIfExists = false)
        {
            InvokeServices.DoInvoke(() => ResultCollection.DoExport(null, fileName, ResultCollection.ImportExportResultsList, null, appendIfExists, true, false, null, false, false, null));
        }

        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists = false)
        {
            InvokeServices.DoInvoke(() =>
            {
                // Each result's data spec is set for the export and put back afterwards.
                var cachedForModify = new List<StatebaseChange>();
                try
                {
                    var exportResultList = ResultCollection.ImportExportResultsList;
                    var changes = new List<StatebaseChange>();
                    foreach (var result in exportResultList)
                    {
                        result.CachDataSpec(cachedForModify);
                        result.AddDataSpecChanges(changes, numberOfGraphPoints, pointCount);
                    }
                    OmManager.Instance.CommitMultipleChanges(changes, false);
                    ResultCollection.DoExport(null, fileName, exportResultList, null, appendIfExists, true, false, null, false, false, null);
                }
                finally
                {
                    OmManager.Instance.CommitMultipleChanges(cachedForModify, false);
                }
            });
        }

        public void ExportData(string fileName, IMeasurementExportSettings settings)
        {
            InvokeServices.DoInvoke(() =>
            {
                var exportSettings = settings as MeasurementExportSettings;
                if (exportSettings == null)
                    throw ApiExtensions.MakeException(APError.InternalError);
                ResultCollection.DoExport(null, fileName, exportSettings.Results, new DataSet(settings.DataType.ToDataType(), settings.DataIndex - 1),
                    settings.AppendIfExists, true, false, exportSettings.Channels, false, false, null);
            });
        }

        public IMeasurementExportSettings CreateExportSettings()
        {
            return InvokeServices.DoInvoke(() => new MeasurementExportSettings(ResultCollection));
        }

        #endregion

        #region Sequence results

        /// <summary>
        /// The readings of the measurement's last run, per result: the context's cached sequence results, which the project
        /// tree and the report follow; before a run, those its checked results hold now.
        /// </summary>
        public ISequenceResultCollection SequenceResults => InvokeServices.DoInvoke(() => ContextRecord.CachedSequenceResults.Value ?? NewSequenceResults());

        private SequenceResultCollection NewSequenceResults()
        {
            var sequenceResults = new SequenceResultCollection(SignalPathName, Name);
            CacheMeasurementResults(sequenceResults, false, false);
            return sequenceResults;
        }

        /// <summary>A run (alone or in the sequence) ends when the data sets may be edited again: its readings become the sequence results.</summary>
        private void OnCanEditDataSetsChanged(object sender, EventArgs e)
        {
            if (ResultCollection.CanEditDataSets)
                ContextRecord.CachedSequenceResults.Value = NewSequenceResults();
        }

        public bool HasSequenceResults => SequenceResults.Count > 0;

        /// <summary>The sequence measurement that ran the measurement last.</summary>
        public ISequenceMeasurement SequenceMeasurement => InvokeServices.DoInvoke(() => OmManager.Instance.GetSequenceMeasurement(ContextRecord));

        /// <summary>Puts the readings of the checked results into a collection of sequence results.</summary>
        protected virtual void CacheMeasurementResults(SequenceResultCollection sequenceResults, bool isCustom, bool updateOnlyIfPassFailChanged)
        {
            foreach (var result in ResultCollection.Where(r => r.Checked))
                result.CacheSequenceResults(sequenceResults, isCustom, updateOnlyIfPassFailChanged);
        }

        #endregion

        #region Running

        /// <summary>The file analysis settings of the measurement.</summary>
        public FileAnalysisSettings AnalyzeFileSettings { get; private set; }

        public IFileAnalysisSettings FileAnalysisSettings => AnalyzeFileSettings;

        [Obsolete("This property is obsolete.  Use FileAnalysisSettings instead", true)]
        public FileAnalysisSampleRateMode AnalyzeFilesSampleRateMode
        {
            get { return FileAnalysisSettings.SampleRateMode; }
            set { FileAnalysisSettings.SampleRateMode = value; }
        }

        [Obsolete("This property is obsolete.  Use FileAnalysisSettings instead", true)]
        public double AnalyzeFilesFixedSampleRate
        {
            get { return FileAnalysisSettings.FixedSampleRate; }
            set { FileAnalysisSettings.FixedSampleRate = value; }
        }

        [Obsolete("This property is obsolete.  Use FileAnalysisSettings instead", true)]
        public string[] WavFilesForAnalysis
        {
            get { return FileAnalysisSettings.WavFiles; }
            set { FileAnalysisSettings.WavFiles = value; }
        }

        /// <summary>Whether the generator of the setup plays now.</summary>
        public bool IsGeneratorOn => InvokeServices.DoInvoke(() => OmManager.Instance.IsGeneratorOn);

        /// <summary>Whether the generator can be switched on or off now (its state variable is enabled).</summary>
        public bool IsGeneratorOnActive => InvokeServices.DoInvoke(() => OmManager.Instance.Statebase.GeneratorOn.IsActive(ActiveRuleType.Enabled));

        public void TurnGeneratorOn()
        {
            SetGeneratorOn(true);
        }

        public void TurnGeneratorOff()
        {
            SetGeneratorOn(false);
        }

        /// <summary>Switches the measurement's generator on and starts it (through the view when there is one), or off and stops it.</summary>
        public void SetGeneratorOn(bool on)
        {
            InvokeServices.DoInvoke(() =>
            {
                GeneratorKind generator = ContextRecord.GetPromptGeneratorSettingsEditorIfAvailable()?.GenRecord;
                if (generator != null && generator.On.Value != on)
                    OmManager.Instance.CommitMultipleChanges(new[] { new ScalarChange(generator.On, on) }, false);
                if (on)
                    StartGenerator();
                else
                    OmManager.Instance.StopGenerator();
            });
        }

        /// <summary>The work of a run: the context's measurement.</summary>
        public virtual Action<MeasurementProgressEventHandler> GetStartFunction()
        {
            return progress => ContextRecord.StartMeasurement(progress);
        }

        /// <summary>The work of starting the generator alone.</summary>
        protected virtual Action<MeasurementProgressEventHandler> GetStartGeneratorFunction()
        {
            return progress => ContextRecord.StartGenerator(progress, false);
        }

        /// <summary>Runs the measurement once; false when it was cancelled before it measured.</summary>
        public bool Run()
        {
            return InvokeServices.DoInvoke(() => RunBatchMeasurement(null));
        }

        /// <summary>Analyzes the measurement's files.</summary>
        public bool AnalyzeFiles()
        {
            return InvokeServices.DoInvoke(() => OnAnalyze(null));
        }

        /// <summary>Runs a measurement, or analyzes the files when <paramref name="analyze"/> is set.</summary>
        public void StartMeasurement(bool analyze)
        {
            if (analyze)
                OnAnalyze(null);
            else
                RunAction(OnStartMeasurement, GetStartFunction());
        }

        /// <summary>Starts the generator alone.</summary>
        public void StartGenerator()
        {
            OnGenerate(null);
        }

        /// <summary>Starts the generator alone, as a generate command does (param is not used); false when it was cancelled.</summary>
        protected bool OnGenerate(object param = null)
        {
            return RunAction(OnStartGenerator, GetStartGeneratorFunction());
        }

        /// <summary>Analyzes the files of the measurement (param is not used).</summary>
        protected bool OnAnalyze(object param)
        {
            return RunAction(OnStartAnalyze, progress => ContextRecord.AnalyzeFiles(progress));
        }

        /// <summary>Whether a view may offer the start of the measurement (false while its batch run goes on).</summary>
        public bool StartEnabled { get; private set; } = true;

        /// <summary>Lets a listening view disable its start button while a batch run goes on, and enable it again.</summary>
        public void EnableStart(bool enable)
        {
            StartEnabled = enable;
            OnPropertyChanged(nameof(StartEnabled));
            OnPropertyChanged(nameof(IsGeneratorOn));
        }

        /// <summary>
        /// Runs the measurement with a start function (the measurement's own when null): through the
        /// view that listens to <see cref="OnRunBatch"/>, or else as a blocking action.
        /// </summary>
        protected bool RunBatchMeasurement(Action<MeasurementProgressEventHandler> startFn = null)
        {
            var handler = OnRunBatch;
            if (handler != null)
            {
                var args = new RunBatchEventArgs(false, startFn);
                handler(this, args);
                return args.Success;
            }
            return RunBlocking(startFn ?? GetStartFunction());
        }

        private bool RunAction(MeasurementActionEventHandler handler, Action<MeasurementProgressEventHandler> action)
        {
            if (handler != null)
            {
                var args = new MeasurementActionEventArgs(action);
                handler(this, args);
                return args.Result;
            }
            return RunBlocking(action);
        }

        private bool RunBlocking(Action<MeasurementProgressEventHandler> action)
        {
            using (var blockingAction = BlockingActionFactory.CreateBlockingAction(ResultCollection.OfType<IGraph>().ToArray(), action))
            {
                // The action keeps what the work threw; a caller without a view hears it here.
                blockingAction.Start();
                if (blockingAction.Exception != null)
                    throw blockingAction.Exception;
                return !blockingAction.CancelRequested;
            }
        }

        #endregion

        #region Report

        /// <summary>Adds a setting to the report, after those added before it.</summary>
        protected void AddSettingToReport(ReportLabel label, ISetting setting, bool alwaysOnReport = false)
        {
            _reportSerializer.AddSetting(label, setting, alwaysOnReport);
        }

        /// <summary>Gives a setting of the report another label, at the same place.</summary>
        protected void UpdateSettingLabel(ISetting setting, ReportLabel label, string customLabel = null)
        {
            _reportSerializer.UpdateSettingLabel(setting, label, customLabel);
        }

        /// <summary>The title of the measurement's report section: the measurement's name.</summary>
        protected virtual string ReportSectionName => Name;

        /// <summary>The title of a second section for settings, or empty for none.</summary>
        protected virtual string ExtraReportSettingsSectionName => string.Empty;

        protected virtual bool IncludeResultsInReport => true;

        /// <summary>Whether the generic section shows the recording settings (a measurement that writes them itself says no).</summary>
        protected virtual bool IncludeRecordingSettingsOnReport => true;

        /// <summary>Writes the settings of the measurement: its generator's, its own in report order, its recording settings, its file analysis and waveform file settings.</summary>
        public virtual void SerializeReportSettings(ReportSection section)
        {
            BaseGenerator?.SerializeReportSettings(section);
            SerializeMeasurementSettings(section);
            if (IncludeRecordingSettingsOnReport)
                RecordSettings?.SerializeReportSettings(section);
            if (SetupContext.IsInputFile.Value)
                AnalyzeFileSettings.SerializeReportSettings(section);
            WaveformFileSettings?.SerializeReportSettings(section);
        }

        /// <summary>
        /// Writes the measurement into its signal path's report section: a section titled <see cref="ReportSectionName"/>
        /// with its settings and results, and, where it has one, a second section titled <see cref="ExtraReportSettingsSectionName"/>
        /// with its extra settings and results; both read the sequence results of the last run.
        /// </summary>
        public void SerializeReport(SignalPathReportSection pathSection, int sequenceIndex)
        {
            ISequenceResultCollection sequenceResults = SequenceResults;
            ReportSection section = pathSection.AddMeasurementSection(SignalPathName, ReportSectionName, Type, sequenceIndex);
            SerializeReportSettings(section);
            SerializeReportResults(section, sequenceResults);
            if (string.IsNullOrEmpty(ExtraReportSettingsSectionName))
                return;
            ReportSection extra = pathSection.AddMeasurementSection(SignalPathName, ExtraReportSettingsSectionName, Type, sequenceIndex);
            SerializeExtraReportSettings(extra);
            SerializeExtraReportResults(extra, sequenceResults);
        }

        /// <summary>Writes the measurement's own settings, in the order they were added.</summary>
        protected virtual void SerializeMeasurementSettings(ReportSection section)
        {
            _reportSerializer.SerializeReportSettings(section);
        }

        /// <summary>Writes the settings of the extra section.</summary>
        protected virtual void SerializeExtraReportSettings(ReportSection section)
        {
        }

        /// <summary>Writes the checked results, each with its own sequence reading (names may repeat, IDs do not).</summary>
        public virtual void SerializeReportResults(ReportSection measurementSection, ISequenceResultCollection sequenceResults)
        {
            if (!IncludeResultsInReport)
                return;
            foreach (var result in ResultCollection.Where(r => r.Checked))
                MeasurementReportHelper.SerializeMeasurementResult(result, sequenceResults?.OfType<SequenceResult>().FirstOrDefault(s => s.ResultID == result.ResultID), measurementSection);
        }

        /// <summary>Writes the results of the extra section.</summary>
        protected virtual void SerializeExtraReportResults(ReportSection section, ISequenceResultCollection sequenceResults)
        {
        }

        /// <summary>
        /// The result of a program run by the measurement: the command with its arguments, and the
        /// response it gave (passed when it ran to completion with the expected response, if any).
        /// </summary>
        protected ReportSection.Result SerializeShellStepForReport(ShellStepKind step, int fieldNameIndex)
        {
            string name = MeasurementResultType.PassFailResponse.Name;
            bool expected = string.IsNullOrEmpty(step.ExpectedResponse.Value) || step.ExpectedResponse.Value == step.ProgramResponse.Value;
            var limitEval = step.RanToCompletion.Value && expected ? LimitEvalType.BoolPass : LimitEvalType.BoolFail;
            var result = new ReportSection.GenericMeterResult(-1L, name, MeasurementResultType.PassFailResponse, name, fieldNameIndex, limitEval, null);
            result.AddReading(ReportLabel.PassFailResult, step.ShellCommand.Value + " " + step.ShellArguments.Value, step.ProgramResponse.Value);
            return result;
        }

        #endregion

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>Tells the listeners, lets go of the context's events and disposes the results and settings.</summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing || _disposed)
                return;
            _disposed = true;
            Disposing?.Invoke(this, EventArgs.Empty);
            ContextRecord.Name.ValueChanged -= OnNameChanged;
            ContextRecord.IsActive.ValueChanged -= OnIsActiveChanged;
            ResultCollection.DataSetEnabledChanged -= OnDataSetEnabledChanged;
            ResultCollection.CanEditDataSetsChanged -= OnCanEditDataSetsChanged;
            ResultCollection.Dispose();
            AnalyzeFileSettings.Dispose();
            WeightingFilterSetting?.Dispose();
            LowpassFilterTypeSetting?.Dispose();
            LowpassFilterFrequencySetting?.Dispose();
            HighpassFilterTypeSetting?.Dispose();
            HighpassFilterFrequencySetting?.Dispose();
            _recordSettings?.Dispose();
            _recordSettings = null;
            _savedWaveformFileSettings?.Dispose();
            _savedWaveformFileSettings = null;
            _reportSerializer.Dispose();
            _reportSerializer = null;
        }
    }
}
