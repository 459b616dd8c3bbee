using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.GraphModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Om;
using DalleVex.Om.Common;
using static DalleVex.Core.Services.FakeSpreadsheet;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// A result of a measurement as the program shows, exports and reports it: the user model's side
    /// of a result kind (<see cref="ResultKind"/>, 021's <see cref="ResultKindBase"/>), with the
    /// measurement and result collection that hold it (<see cref="ResultParameters"/>), its graph
    /// (axes, cursors, legend, traces: ResultBase.Graph.cs), the result shown on its right axis
    /// (<see cref="SecondaryResult"/>), the settings it reports (<see cref="ReportParameters"/>),
    /// its data sets, limits, data export and import, and its part of the report. Each kind of
    /// result is a subclass that overrides what it shows differently.
    /// </summary>
    public abstract partial class ResultBase : MarshalByRefObject, IDynamicResultGraph, IDisposable
    {
        private readonly HashSet<DataChannelInfo> _hiddenTraces = new HashSet<DataChannelInfo>();
        private readonly HashSet<DataChannelInfo> _selectedTraces = new HashSet<DataChannelInfo>();
        private DataSet _activeDataSet;
        private bool _disposed;

        protected ResultBase(ResultParameters resultParameters, ResultKindBase config)
        {
            ResultParameters = resultParameters;
            ResultKind = config ?? throw new ArgumentNullException(nameof(config));
            NameSetting = new StringSetting(config.CustomName, name => name?.Trim() ?? string.Empty);
            ReportParameters = new ReportParameterCollection();
            ResultKind.Name.ValueChanged += OnKindNameChanged;
            ResultKind.Data.ValueChanged += OnKindDataChanged;
            ResultKind.IsValid.ValueChanged += OnKindIsValidChanged;
            InitializeGraph();
            if (ResultKind.HasSecondary)
                OnCreateSecondaryResult();
        }

        #region The result and what holds it

        /// <summary>The measurement, result collection and preferences the result was made with.</summary>
        public ResultParameters ResultParameters { get; }

        /// <summary>The result's state in the project.</summary>
        public ResultKindBase ResultKind { get; }

        public BaseMeasurement Measurement => ResultParameters?.ParentMeasurement;

        /// <summary>The results of the measurement this result is among.</summary>
        public ResultCollection ParentCollection => ResultParameters?.ResultCollection;

        /// <summary>The signal path setup the result's units and channel names come from.</summary>
        public ISignalPathSetupStateVars SetupContext => ResultParameters?.Setup;

        public ICustomKind_ReadOnly<ReferencedValues> UnitReferences => SetupContext?.UnitReferences;

        public long ResultID => ResultKind.ResultID;

        /// <summary>The name the result is shown under; setting it gives the result a name of its own (empty: the name of its type).</summary>
        public string Name
        {
            get { return InvokeServices.DoInvoke(() => ResultKind.Name.Value); }
            set { InvokeServices.DoInvoke(() => NameSetting.Value = value); }
        }

        /// <summary>The name the user gives the result (empty for the name of its type).</summary>
        public StringSetting NameSetting { get; }

        public event EventHandler NameChanged;

        public MeasurementResultType ResultType => ResultKind.ResultType;

        /// <summary>What the result's graph shows (its result type).</summary>
        public MeasurementResultType ViewType => ResultKind.ResultType;

        public virtual string ResultTypeDescription => ResultType.Name;

        /// <summary>The name of the result's data on its graph: the data axis's name.</summary>
        internal virtual string DataName => LeftAxisModel?.AxisName ?? ResultType.Name;

        public int InputIndex => ResultKind.InputIndex;

        public TelviRixInputSelection Input => (TelviRixInputSelection)InputIndex;

        public bool IsSecondary => ResultKind.IsSecondary;

        public bool IsDerived => ResultKind.IsDerived;

        /// <summary>
        /// Whether the user may delete the result: results come and go only in measurements that
        /// support dynamic results (as the application's DeleteResult does), and a secondary result
        /// goes with its primary.
        /// </summary>
        public bool CanDelete => !IsSecondary && ParentCollection?.ParentContext?.SupportsDynamicResults == true;

        /// <summary>Whether other results are computed from this one.</summary>
        public bool IsSource => ResultKind.GetDerivedResults().Any();

        /// <summary>Whether the result is checked to be measured and kept.</summary>
        public bool Checked
        {
            get { return ResultKind.CheckedState.CurrentState.Value; }
            set { ResultKind.CheckedState.CurrentState.Value = value; }
        }

        public bool IsValid => ResultKind.IsValid.Value;

        public event EventHandler IsValidChanged;

        /// <summary>Why the result cannot be shown, or empty.</summary>
        public virtual string IsValidReason
        {
            get
            {
                var tip = new TipBuilder();
                ResultKind.ToolTipWarnings(tip);
                return tip.ToString().Trim();
            }
        }

        public virtual bool IsMonitor => false;

        /// <summary>Whether the data was imported into the result or comes from a custom file.</summary>
        public bool IsCustomData => ResultKind is CustomXYResultKind || ResultKind is CustomMeterKind;

        public bool IsMeterGraph => ResultType.DisplayType == ResultDisplayType.Meter;

        /// <summary>The traces that have something to say (an overload, a timeout).</summary>
        public IEnumerable<GraphChannel> Warnings => ActiveGraphChannels.Where(gc => !string.IsNullOrEmpty(gc.Warning));

        public string ToolTip
        {
            get
            {
                var tip = new TipBuilder();
                tip.AppendLine(ResultKind.GetToolTipName(SetupContext as SignalPathSetupContext));
                ResultKind.ToolTipWarnings(tip);
                foreach (GraphChannel warning in Warnings)
                    tip.AppendLine(warning.Label + ": " + warning.Warning);
                return tip.ToString().Trim();
            }
        }

        public virtual HelpContextId HelpId => HelpContextId.NoHelp;

        /// <summary>A help file of its own (a custom processing plug-in's), or null for the program's.</summary>
        public virtual string CustomHelpFile => null;

        public override string ToString() => Name;

        private void OnKindNameChanged(object sender, EventArgs e)
        {
            NameChanged?.Invoke(this, e);
        }

        private void OnKindIsValidChanged(object sender, EventArgs e)
        {
            IsValidChanged?.Invoke(this, e);
        }

        #endregion

        #region Derived and secondary results

        /// <summary>The result this one is computed from, for a derived result; else null.</summary>
        private ResultBase SourceResult => ParentCollection?.FindResult(ResultKind.Sources?.FirstOrDefault());

        public IGraph Source => SourceResult as IGraph;

        public string SourceName => SourceResult?.Name ?? string.Empty;

        /// <summary>The kinds of derived result that can be computed from this one: those shown the way it is shown (none from a derived or secondary result's own menu).</summary>
        public MeasurementResultType[] DerivedResultTypes =>
            Measurement == null ? new MeasurementResultType[0] : MeasurementResultType.Elements.Where(t => t.IsDerived && t.DisplayType == ResultType.DisplayType).ToArray();

        public string[] DerivedResultTypeNames => DerivedResultTypes.Select(t => t.ToString()).ToArray();

        /// <summary>Adds a result of <paramref name="derivedResultType"/> computed from this one to the measurement; one of <see cref="DerivedResultTypes"/>.</summary>
        public IGraph AddDerivedResult(MeasurementResultType derivedResultType)
        {
            return InvokeServices.DoInvoke(() =>
            {
                if (!DerivedResultTypes.Contains(derivedResultType))
                    throw ApiExtensions.MakeException(APError.DerivedResultNotAvailable);
                ResultKindBase derived = Measurement.ContextRecord.AddDerivedResult(ResultKind, derivedResultType, 0, null);
                return (IGraph)ParentCollection[derived];
            });
        }

        public IGraph AddDerivedResult(string derivedResultTypeName)
        {
            MeasurementResultType derivedResultType = DerivedResultTypes.FirstOrDefault(t =>
                string.Equals(t.ToString(), derivedResultTypeName, StringComparison.InvariantCultureIgnoreCase));
            if (derivedResultType == null)
                throw ApiExtensions.MakeException(APError.DerivedResultNotAvailable);
            return AddDerivedResult(derivedResultType);
        }

        /// <summary>The results computed from this one (with <paramref name="deep"/>, also those computed from them).</summary>
        public IEnumerable<ResultBase> GetDerivedResults(bool deep)
        {
            ResultCollection collection = ParentCollection;
            if (collection == null)
                return Enumerable.Empty<ResultBase>();
            return ResultKind.GetDerivedResults(deep).Select(collection.FindResult).Where(r => r != null).ToList();
        }

        public virtual bool HasDataProperties => IsDerived;

        /// <summary>The properties the derived result dialog edits, or null.</summary>
        public virtual DerivedResultProperties DerivedResultEditProperties => null;

        /// <summary>The result shown on the right axis of this result's graph, or null.</summary>
        public ResultBase SecondaryResult { get; private set; }

        public bool HasSecondaryResult => SecondaryResult != null;

        /// <summary>Whether another result can be shown on the right axis.</summary>
        public bool CanDefineRightAxis => !IsSecondary && !IsMeterGraph && ResultType.DisplayType == ResultDisplayType.Xy;

        public event EventHandler SecondaryResultCreated;

        public event EventHandler SecondaryResultDisposing;

        /// <summary>The result whose right axis shows this one (itself for a result of its own).</summary>
        public ResultBase GetPrimary()
        {
            if (!IsSecondary || ParentCollection == null)
                return this;
            return ParentCollection.FirstOrDefault(r => r.SecondaryResult == this) ?? this;
        }

        /// <summary>Takes up the result that the result kind names for the right axis.</summary>
        protected virtual void OnCreateSecondaryResult()
        {
            ResultBase secondary = ParentCollection?.FindResultByGuid(ResultKind.SecondaryResultGuid.Value);
            if (secondary == null || secondary == this)
                return;
            SecondaryResult = secondary;
            SecondaryResult.ResultKind.SetSecondary(true);
            SecondaryResultCreated?.Invoke(this, EventArgs.Empty);
            OnGraphChannelsChanged();
        }

        /// <summary>Lets go of the result on the right axis.</summary>
        protected virtual void OnDisposeSecondaryResult()
        {
            if (SecondaryResult == null)
                return;
            SecondaryResultDisposing?.Invoke(this, EventArgs.Empty);
            SecondaryResult.ResultKind.SetSecondary(false);
            SecondaryResult = null;
            OnGraphChannelsChanged();
        }

        /// <summary>Shows another result on the right axis (null for none).</summary>
        public void SetSecondaryResult(ResultBase secondary)
        {
            OnDisposeSecondaryResult();
            ResultKind.SecondaryResultGuid.Value = secondary?.ResultKind.ResultGuid.ToString() ?? string.Empty;
            if (secondary != null)
                OnCreateSecondaryResult();
        }

        #endregion

        #region Settings the result shows and reports

        /// <summary>The settings of the result, by report label, that its panel shows and its report lists.</summary>
        public ReportParameterCollection ReportParameters { get; }

        /// <summary>Adds a setting under the report label of that name (as a result kind names the labels of its settings).</summary>
        protected void AddParameter(string labelName, ISetting setting, ResultParameterDisplayType displayType = ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report)
        {
            AddParameter((ReportLabel)Enum.Parse(typeof(ReportLabel), labelName), setting, displayType);
        }

        protected void AddParameter(ReportLabel label, ISetting setting, ResultParameterDisplayType displayType = ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report)
        {
            ReportParameters.Add(label, setting, displayType);
        }

        /// <summary>The notes of a data set the result holds (exported above its data), or empty.</summary>
        protected string GetNotesFromDataSetInfo(DataSet dataSet)
        {
            return ParentCollection?.GetDataSetNotes(dataSet) ?? string.Empty;
        }

        /// <summary>The settings that a custom processing plug-in gives the result (by property name), or null.</summary>
        public CustomProcessingProperties CustomResultProperties { get; private set; }

        /// <summary>Registers the plug-in's settings of a custom processing result, which its panel shows beside the result's own.</summary>
        protected void AddCustomResultProperties(CustomProcessingProperties properties)
        {
            CustomResultProperties = properties;
        }

        /// <summary>Whether a setting's control is hidden (not only disabled) while the setting is inactive: as a plug-in asks for its own settings.</summary>
        public virtual bool GetInvisibleWhenInactive(ISetting setting)
        {
            return CustomResultProperties != null && CustomResultProperties.PropertyNames.Any(name =>
                ReferenceEquals(CustomResultProperties.GetSetting(name), setting) && CustomResultProperties.GetInvisibleWhenInactive(name));
        }

        protected virtual IEnumSetting OperationSetting => null;

        protected virtual IStringSetting TargetResultSetting => null;

        /// <summary>The result's part of a report: what kind of result it is, its data, and whether it passed.</summary>
        public abstract ReportSection.Result SerializeReportSummary(ReportSection section, ISequenceResult sequenceResult, LimitEvalType limitEval);

        /// <summary>Adds the settings the report lists to the result's part of a report.</summary>
        public virtual void SerializeResultParameters(ReportSection.Result result)
        {
            foreach (ReportLabel label in ReportParameters.Keys.Where(ReportParameters.ShowParameterInReport))
                result.AddParameter(label, ReportParameters[label]);
        }

        internal virtual void SerializeReportLimits(ReportSection section, ReportSection.XYGraphResult graphResult)
        {
        }

        /// <summary>Whether the report shows the result's graph.</summary>
        public virtual bool IncludeReportImage => false;

        #endregion

        #region Data sets

        /// <summary>The latest data of the result, or null before the first measurement.</summary>
        public virtual DalleVex.Om.Common.Data LatestReading => ResultKind.Data.Value;

        /// <summary>The data sets the result holds (measured, imported, ...).</summary>
        public virtual List<DataSet> DataSets
        {
            get
            {
                var data = LatestReading as OmDataChannelCollection;
                return data != null && data.Length > 0 ? new List<DataSet> { data.DataSet } : new List<DataSet>();
            }
        }

        /// <summary>Every data set the result can show, measured or not.</summary>
        public virtual List<DataSet> AllDataSets => DataSets;

        /// <summary>The data sets the result shows now.</summary>
        internal virtual IEnumerable<DataSet> CurrentDataSets => DataSets.Where(IsDataSetActive);

        public virtual int AcquisitionCount => DataSets.Count;

        public virtual bool HasActiveAcquisition => AcquisitionCount > 0;

        public virtual bool IsDataSetActive(DataSet ds) => DataSets.Contains(ds);

        /// <summary>The data set the grids show.</summary>
        public virtual DataSet ActiveDataSetSingle
        {
            get { return _activeDataSet ?? DataSets.LastOrDefault() ?? DataSet.None; }
            set { _activeDataSet = value; }
        }

        /// <summary>The names of the data sets, first the name for all of them where asked and there are several.</summary>
        public virtual string[] GetDataSetNames(bool includeAllDataSets)
        {
            var names = new List<string>();
            if (includeAllDataSets && DataSets.Count > 1)
                names.Add(UserModelResources.AllDataSets);
            names.AddRange(DataSets.Select(ds => ds.Name));
            return names.ToArray();
        }

        /// <summary>The position of a data set among <see cref="DataSets"/> by its name; -1 for all data sets or a name that is not there.</summary>
        public int GetDataSetIndex(string dataSetName)
        {
            return DataSets.FindIndex(ds => ds.Name == dataSetName);
        }

        /// <summary>Whether the data set at an index has data (-1: every data set).</summary>
        protected virtual bool HasDataSet(int dataSetIndex)
        {
            return dataSetIndex == -1 ? AcquisitionCount > 0 : dataSetIndex >= 0 && dataSetIndex < AcquisitionCount;
        }

        /// <summary>Whether the result has data of a data set, by its name or the name for all data sets.</summary>
        public bool HasDataSet(string dataSetName)
        {
            return dataSetName == UserModelResources.AllDataSets ? HasDataSet(-1) : GetDataSetIndex(dataSetName) is int index && index >= 0 && HasDataSet(index);
        }

        public bool HasDataSet(DataSet dataSet)
        {
            return dataSet != null && (dataSet.IsAll ? HasDataSet(-1) : HasDataSet(DataSets.IndexOf(dataSet)));
        }

        public virtual int GetChannelCountForDataSet(DataSet dataSet)
        {
            // A meter holds one reading, a value per channel, whatever data set is asked for.
            if (LatestReading is OmMeterDataChannelCollection meter)
                return meter.Length;
            var data = LatestReading as OmDataChannelCollection;
            return data != null && (dataSet == null || dataSet.IsAll || data.DataSet.Equals(dataSet)) ? data.Length : 0;
        }

        public virtual string[] GetChannelNamesForDataSet(DataSet dataSet)
        {
            return Enumerable.Range(0, GetChannelCountForDataSet(dataSet)).Select(GetInputChannelName).ToArray();
        }

        public virtual int ChannelCount => GetChannelCountForDataSet(ActiveDataSetSingle);

        public virtual string[] ChannelNames => GetChannelNamesForDataSet(ActiveDataSetSingle);

        /// <summary>The name of a channel of the result's input.</summary>
        public virtual string GetInputChannelName(int ch)
        {
            return OmManager.Instance.GetInputChannelName(InputIndex, ch);
        }

        /// <summary>When the latest data was measured (DateTime.MinValue before the first measurement).</summary>
        public DateTime TimeStamp => (LatestReading as OmDataChannelCollection)?.EndTime ?? DateTime.MinValue;

        /// <summary>When the latest data was measured, as the program shows it.</summary>
        public string GetMeasuredTime()
        {
            return TimeStamp == DateTime.MinValue ? string.Empty : TimeStamp.ToString(System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>What the result has to say about itself: why it cannot be shown, or its traces' warnings.</summary>
        public string Message => string.IsNullOrEmpty(IsValidReason) ? string.Join(Environment.NewLine, Warnings.Select(w => w.Label + ": " + w.Warning)) : IsValidReason;

        public event EventHandler DataValueChanged;

        public event EventHandler ResultsChanged;

        /// <summary>The columns of the data grid changed (channels or data sets came or went).</summary>
        public event EventHandler DataColumnsChanged;

        private void OnKindDataChanged(object sender, EventArgs e)
        {
            OnDataValueChanged();
        }

        protected virtual void OnDataValueChanged()
        {
            DataValueChanged?.Invoke(this, EventArgs.Empty);
            ResultsChanged?.Invoke(this, EventArgs.Empty);
            DataColumnsChanged?.Invoke(this, EventArgs.Empty);
            OnGraphChannelsChanged();
        }

        public virtual bool CanClearData => AcquisitionCount > 0 && !OmManager.Instance.Statebase.ProjectLocked.Value;

        /// <summary>Removes a data set's data from the result (all data for all data sets).</summary>
        protected void ClearData(DataSet ds)
        {
            ClearMeasurementData(ds);
            if (_activeDataSet != null && (ds.IsAll || _activeDataSet.Equals(ds)))
                _activeDataSet = null;
            OnDataValueChanged();
        }

        public virtual void ClearMeasurementData(DataSet ds)
        {
            var data = LatestReading as OmDataChannelCollection;
            if (ds.IsAll || data == null || data.DataSet.Equals(ds))
                ResultKind.Data.Value = null;
        }

        /// <summary>The values of the result's grid, from a row on (rowCount -1: to the end), of the data of one axis.</summary>
        public virtual object[,] GetGridData(int row = 0, int rowCount = -1, VerticalAxis verticalAxis = VerticalAxis.Left)
        {
            ResultBase result = verticalAxis == VerticalAxis.Right ? SecondaryResult : this;
            var data = result?.LatestReading as OmDataChannelCollection;
            if (data == null || data.Length == 0)
                return new object[0, 0];
            int length = data.MaxDataLength;
            int count = rowCount < 0 ? Math.Max(0, length - row) : Math.Min(rowCount, Math.Max(0, length - row));
            var values = new object[count, data.Length + 1];
            for (int r = 0; r < count; r++)
            {
                values[r, 0] = row + r < data[0].Length ? (object)data[0].XValues[row + r] : null;
                for (int ch = 0; ch < data.Length; ch++)
                    values[r, ch + 1] = row + r < data[ch].Length ? (object)data[ch].YValues[row + r] : null;
            }
            return values;
        }

        /// <summary>Whether the result's data can be shown in a grid (a monitor's live data cannot).</summary>
        public virtual bool DataVisible => !IsMonitor;

        /// <summary>The column headings of a table result's grid, or null for the channels'.</summary>
        public virtual string[] ColumnLabels => null;

        public virtual IEnumerable<string> ReadingColumnNames
        {
            get { yield return Name; }
        }

        public virtual IEnumerable<double[]> GetReadingValues(string unitStr)
        {
            var data = LatestReading as OmDataChannelCollection;
            if (data == null)
                yield break;
            for (int ch = 0; ch < data.Length; ch++)
                yield return data[ch].YValues.ToArray();
        }

        #endregion

        #region Limits

        public virtual bool IsUpperLimitEnabled => UpperLimitInternal != null && UpperLimitInternal.Enabled;

        public virtual bool IsLowerLimitEnabled => LowerLimitInternal != null && LowerLimitInternal.Enabled;

        /// <summary>The upper limit curve of the result, or null for a result without limit curves.</summary>
        public virtual GraphLimit UpperLimitInternal => null;

        public virtual GraphLimit LowerLimitInternal => null;

        public bool CanEditLimits => !IsSecondary && (UpperLimitInternal != null || LowerLimitInternal != null);

        /// <summary>Whether the result passed its limits (with the right axis's, as its failure condition says).</summary>
        public virtual bool PassedLimitChecks => ResultKind.CheckPassedLimits(SecondaryResult?.ResultKind) != LimitStatus.Fail;

        public virtual bool PassedUpperLimitCheck => Enumerable.Range(0, ChannelCount).All(PassedUpperLimitCheckOnChannel);

        public virtual bool PassedLowerLimitCheck => Enumerable.Range(0, ChannelCount).All(PassedLowerLimitCheckOnChannel);

        public virtual bool PassedUpperLimitCheckOnChannel(int ch)
        {
            return ActiveGraphChannels.Where(gc => gc.Channel == ch).All(gc => GetChannelLimitStatus(gc, true) != LimitStatus.Fail);
        }

        public virtual bool PassedLowerLimitCheckOnChannel(int ch)
        {
            return ActiveGraphChannels.Where(gc => gc.Channel == ch).All(gc => GetChannelLimitStatus(gc, false) != LimitStatus.Fail);
        }

        /// <summary>Whether a channel's trace of one data set (1-based index) passed the upper limit.</summary>
        public virtual bool PassedUpperLimitCheckOnChannel(int ch, SourceDataType dataType, int dataIndex)
        {
            return PassedLimitCheckOnChannel(ch, new DataSet(dataType.ToDataType(), dataIndex - 1), true);
        }

        public virtual bool PassedLowerLimitCheckOnChannel(int ch, SourceDataType dataType, int dataIndex)
        {
            return PassedLimitCheckOnChannel(ch, new DataSet(dataType.ToDataType(), dataIndex - 1), false);
        }

        private bool PassedLimitCheckOnChannel(int ch, DataSet dataSet, bool isUpper)
        {
            return GraphChannels.Where(gc => gc.Channel == ch && gc.Matches(dataSet)).All(gc => GetChannelLimitStatus(gc, isUpper) != LimitStatus.Fail);
        }

        /// <summary>How a trace did against the upper or lower limit (not run where the result has no such limit).</summary>
        public virtual LimitStatus GetChannelLimitStatus(GraphChannel gc, bool isUpper)
        {
            return LimitStatus.NotRun;
        }

        internal virtual string GetLimitStatusTooltip()
        {
            return PassedLimitChecks ? string.Empty : LimitStatus.Fail.ToString();
        }

        public event EventHandler LimitsChanged;

        protected void OnLimitsChanged(object sender, EventArgs e)
        {
            LimitsChanged?.Invoke(this, e);
        }

        /// <summary>Reads a limit curve from a file (results with limit curves).</summary>
        internal virtual void ImportLimits(string fileName, LimitType limit, MeasurementProgressEventHandler progress)
        {
            throw APError.CannotSetLimitOnGraph.MakeException();
        }

        #endregion

        #region Data export and import

        public virtual bool CanExportData => !IsMonitor && ResultType.DisplayType != ResultDisplayType.DataTable;

        public bool CanImportData => !IsDerived && !IsSecondary && !IsMonitor;

        public virtual bool CanExportWav => false;

        public bool HasDataToExport(string allDataSetsName)
        {
            return CanExportData && HasDataSet(allDataSetsName);
        }

        /// <summary>Whether an export of the data adds a sheet that sums up the limits of each channel.</summary>
        public virtual bool IncludeSummarySheetInDataExport => IsUpperLimitEnabled || IsLowerLimitEnabled;

        public virtual bool HasNumberOfGraphPoints => false;

        public virtual NumberOfGraphPoints NumberOfGraphPoints { get; set; }

        public virtual int NumberOfGraphPointsCount { get; set; }

        /// <summary>The points an export takes from the data.</summary>
        public virtual ExportXyDataSpec GetDataGridSpec(NumberOfGraphPoints? numberOfGraphPoints = null, int? pointcount = null)
        {
            return null;
        }

        internal virtual OmDataChannelCollection GetDataFromConfig(DataSet ds)
        {
            var data = LatestReading as OmDataChannelCollection;
            return data != null && (ds == null || ds.IsAll || data.DataSet.Equals(ds)) ? data : null;
        }

        /// <summary>The sheet an export of a data set (of the selected channels, null for all) writes.</summary>
        public virtual SheetView GetExportDataSheet(DataSet dataset, bool[] selectedChannels, MeasurementProgressEventHandler progress)
        {
            OmDataChannelCollection data = GetDataFromConfig(dataset ?? ActiveDataSetSingle);
            if (data == null)
                return null;
            return DataExportHelper.PopulateSheet(Name, string.Empty, data, XAxisModel.DisplayUnit, LeftAxisModel.DisplayUnit,
                UnitReferences?.Value, GetChannelNamesForDataSet(data.DataSet));
        }

        protected virtual SheetView GetExportDataSheet(string xUnitStr, string yUnitStr, MeasurementProgressEventHandler progress, DataSet dataSet, bool[] selectedChannels, ExportXyDataSpec spec)
        {
            return GetExportDataSheet(dataSet, selectedChannels, progress);
        }

        protected virtual void SetLimitFailureCells(DataSet dataset, XYValues vals, SheetView exportSheet, bool[] selectedChannels)
        {
        }

        /// <summary>Reads data from a file into the result.</summary>
        internal virtual void ImportData(string fileName, MeasurementProgressEventHandler progress, long resultId, string notes = null)
        {
            throw APError.ImportDataInvalidResultType.MakeException();
        }

        /// <summary>The data of the result as a sequence result (its pass or fail, or why it has none).</summary>
        public abstract SequenceResult GetSequenceResult(string errorMessage);

        /// <summary>
        /// Puts the result's data into the readings of a sequence run; the data of a custom result
        /// (imported, not measured) only where the run takes custom data.
        /// </summary>
        internal void CacheSequenceResults(SequenceResultCollection sequenceResults, bool isCustom, bool updateOnlyIfPassFailChanged)
        {
            if (IsCustomData && !isCustom)
                return;
            sequenceResults.AddOrUpdateResult(GetSequenceResult(null), updateOnlyIfPassFailChanged);
        }

        /// <summary>The file a custom result's data is read from, or null.</summary>
        public virtual IStringSetting ImportFileSetting => null;

        #endregion

        #region Disposal

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;
            _disposed = true;
            if (disposing)
            {
                OnDisposeSecondaryResult();
                ResultKind.Name.ValueChanged -= OnKindNameChanged;
                ResultKind.Data.ValueChanged -= OnKindDataChanged;
                ResultKind.IsValid.ValueChanged -= OnKindIsValidChanged;
                DisposeGraph();
                NameSetting.Dispose();
            }
        }

        #endregion
    }
}
