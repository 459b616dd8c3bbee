namespace DalleVex.FenmeVio.UserModel.Results {
    using System.Linq;
    using System;
    using DalleVex.API;
    using DalleVex.Common;
    using DalleVex.Core;
    using static DalleVex.Core.Services.FakeSpreadsheet;
    using DalleVex.Om;
    using DalleVex.Om.Common;
    using DalleVex.FenmeVio;
    using DalleVex.FenmeVio.State;
    using DalleVex.FenmeVio.UserModel.Data;
    using DalleVex.CustomProcessing;
    using DalleVex.FenmeVio.UserModel.Reports;
    using DalleVex.FenmeVio.Reports;
    using DalleVex.FenmeVio.UserModel.Properties;
    using DalleVex.FenmeVio.UserModel.FarPoint;
    using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
    using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

    /// <summary>
    /// Result which defines limits on the X or Y axes of a graph of its values.
    /// </summary>
    public class AppendedGraphResult : AppendedGraphResultBase, IXYGraph {
        /// <summary>
        /// Collection of graph limits for graphResult for both the upper and lower limit of the graphResult.
        /// </summary>
        public GraphLimitCollection GraphLimits { get; private set; }


        /// <summary>
        /// Called internally to create a new instance of AppendedGraphResult.
        /// </summary>
        internal AppendedGraphResult(ResultParameters resultParameters, DataResultConfigKind config) : base(resultParameters, config)
        {
            // The collection receives this result as its owner. Both of its change events are
            // routed to OnLimitsChanged, so edits to limit values and changes in crossing points
            // raise the same notification.
            GraphLimits = new GraphLimitCollection(this);
            GraphLimits.LimitChanged += LimitChanged;
            GraphLimits.CrosspointsChanged += CrossPointsChanged;
        }

        /// <summary>
        /// Crossing-point changes are forwarded unchanged so listeners see them exactly like limit
        /// edits.
        /// </summary>
        private void CrossPointsChanged(object sender, EventArgs e)
        {
            OnLimitsChanged(sender, e);
        }

        private void LimitChanged(object sender, EventArgs e)
        {
            OnLimitsChanged(sender, e);
        }

        /// <summary>
        /// Internal resource cleanup
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // A null check guards against a second Dispose call, since GraphLimits is set to null
            // below. Handlers are detached before disposal so the collection no longer refers back
            // to this result.
            if (GraphLimits != null)
            {
                GraphLimits.LimitChanged -= LimitChanged;
                GraphLimits.CrosspointsChanged -= CrossPointsChanged;
                GraphLimits.Dispose();
            }
            GraphLimits = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns the failure status for the specified graphResult channel.
        /// </summary>
        public override LimitStatus GetChannelLimitStatus(GraphChannel gc, bool isUpper) {
            // This holds true when the check on this graph did NOT pass. With no right graph, true
            // maps to Fail and false to Pass.
            var passedLimits = !GraphLimits.PassedLimitCheckOnChannel(gc, isUpper);
            if (_rightAppendedResult == null) {
                return passedLimits ? LimitStatus.Fail : LimitStatus.Pass;
            }

            // With a joined right graph, both outcomes are combined. This again holds true when
            // the right graph's check did not pass.
            var passedRightLimits = !_rightAppendedResult.GraphLimits.PassedLimitCheckOnChannel(gc, isUpper);

            // When both graphs pass, the channel passes. When both fail, the channel fails.
            if (!passedRightLimits && !passedLimits) {
                return LimitStatus.Pass;
            }

            if (passedRightLimits && passedLimits) {
                return LimitStatus.Fail;
            }

            // Only one graph failed from here on. If the right graph passed and the channel is
            // secondary (a right-side channel), the left failure does not count.
            if (!passedRightLimits & gc.IsSecondary) {
                return LimitStatus.Pass;
            }

            // Likewise, a left-side channel passes when the left graph passed, whatever the right
            // graph did.
            if (!passedLimits && !gc.IsSecondary) {
                return LimitStatus.Pass;
            }

            // The failing graph owns this channel. FailureConditionType.Ignore turns the failure
            // into a Warning instead of a Fail.
            return FailureCondition == FailureConditionType.Ignore ? LimitStatus.Warning : LimitStatus.Fail;
        }

        /// <summary>
        /// Combines the upper and lower checks. The upper status wins when it is not Pass, so a
        /// channel failing both reports the upper result.
        /// </summary>
        LimitStatus GetChannelLimitStatus(GraphChannel gc) {
            var status = GetChannelLimitStatus(gc, true);
            if (status != LimitStatus.Pass) {
                return status;
            }

            status = GetChannelLimitStatus(gc, false);
            return status != LimitStatus.Pass
                ? status
                : LimitStatus.Pass;
        }

        /// <summary>
        /// Internal use only.
        /// </summary>
        internal override string GetLimitStatusTooltip() {
            // Appends the failed-limits text when any current data set has a crossing. Otherwise
            // it returns an empty suffix.
            return CurrentDataSets.Any(dataSet => GraphLimits.HasCrossingsOnDataSet(dataSet))
                ? string.Format(" ({0})", UserModelResources.FailedLimits)
                : string.Empty;
        }

        /// <summary>
        /// Clears all the graphResult limits.
        /// </summary>
        public void ClearLimits()
        {
            // Runs through InvokeServices, as the other public members here do.
            InvokeServices.DoInvoke(() =>
            {
                GraphLimits.Clear();
            });
        }

        #region IXYGraph limit members
        /// <summary>
        /// Gets the graphResult's lower limit.
        /// </summary>
        public IGraphLimit LowerLimit
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return LowerLimitInternal;
                });
            }
        }

        /// <summary>
        /// Gets the graphResult's upper limit.
        /// </summary>
        public IGraphLimit UpperLimit
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return UpperLimitInternal;
                });
            }
        }

        /// <summary>
        /// Gets the graphResult's lower right limit.
        /// </summary>
        public IGraphLimit LowerLimitRight
        {
            get
            {
                // With no joined right graph, an EmptyGraphLimit is returned instead of null, so
                // callers can always dereference the result.
                return InvokeServices.DoInvoke(() =>
                {
                    if (_rightAppendedResult != null)
                    {
                        return _rightAppendedResult.LowerLimit;
                    }

                    return new EmptyGraphLimit();
                });
            }
        }

        /// <summary>
        /// Gets the graphResult's upper right limit.
        /// </summary>
        public IGraphLimit UpperLimitRight
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    if (_rightAppendedResult != null)
                    {
                        return _rightAppendedResult.UpperLimit;
                    }

                    return new EmptyGraphLimit();
                });
            }
        }


        #endregion

        #region  ILimit Members
        /// <summary>
        /// Gets the graphResult's lower limit.
        /// </summary>
        public override GraphLimit LowerLimitInternal { get { return GraphLimits.Lower; } }

        /// <summary>
        /// Gets the graphResult's upper limit.
        /// </summary>
        public override GraphLimit UpperLimitInternal { get { return GraphLimits.Upper; } }

        /// <summary>
        /// Gets the graphResult's upper right limit.
        /// </summary>
        public GraphLimit UpperLimitRightInternal {
            get {
                // Unlike the public LowerLimitRight and UpperLimitRight, these internal getters
                // return null when there is no right graph.
                if (_rightAppendedResult == null)
                {
                    return null;
                }

                return _rightAppendedResult.UpperLimitInternal;
            }
        }

        /// <summary>
        /// Gets the graphResult's lower right limit.
        /// </summary>
        public GraphLimit LowerLimitRightInternal {
            get {
                if (_rightAppendedResult == null)
                {
                    return null;
                }

                return _rightAppendedResult.LowerLimitInternal;
            }
        }

        /// <summary>
        /// Gets a value indicating whether or not the graphResult's lower limit is enabled
        /// </summary>
        public override bool IsLowerLimitEnabled { get { return GraphLimits.Enabled(LimitType.Lower); } }

        /// <summary>
        /// Gets a value indicating whether or not the graphResult's upper limit is enabled
        /// </summary>
        public override bool IsUpperLimitEnabled { get { return GraphLimits.Enabled(LimitType.Upper); } }

        /// <summary>
        /// Gets a value indicating if the graph has passed its limit checks on the active datasets for all channels
        /// </summary>
        public override bool PassedLimitChecks {  get {  return PassedLimitCheckOnActiveDatasets(true); } }

        /// <summary>
        /// Gets a value indicating if the graphResult has passed its lower limit check for the specified channel
        /// </summary>
        public override bool PassedLowerLimitCheckOnChannel(int ch) {
            return LowerLimitInternal.PassedLimitCheckOnChannel(ch);
        }

        /// <summary>
        /// Gets a value indicating if the graphResult has passed its upper limit check for the specified channel
        /// </summary>
        public override bool PassedUpperLimitCheckOnChannel(int ch)
        {
            return UpperLimitInternal.PassedLimitCheckOnChannel(ch);
        }

        /// <summary>
        /// Gets a value indicating whether or not the datatype specified has passed its lower limit check
        /// </summary>
        public override bool PassedLowerLimitCheckOnChannel(int ch, SourceDataType dataType, int dataIndex)
        {
            return LowerLimitInternal.PassedLimitCheckOnChannel(ch, dataType, dataIndex);
        }

        /// <summary>
        /// Gets a value indicating whether or not the datatype specified has passed its upper limit check
        /// </summary>
        public override bool PassedUpperLimitCheckOnChannel(int ch, SourceDataType dataType, int dataIndex)
        {
            return UpperLimitInternal.PassedLimitCheckOnChannel(ch,dataType,dataIndex);
        }

        #endregion

        /// <summary>
        /// Any LimitType other than Upper imports into the lower limit.
        /// </summary>
        internal override void ImportLimits(string fileName, LimitType limit, MeasurementProgressEventHandler progress) {
            if (limit == LimitType.Upper) {
                UpperLimitInternal.DoImport(fileName, progress);
            } else {
                LowerLimitInternal.DoImport(fileName, progress);
            }
        }

        /// <summary>
        /// Sets the special format for cells that are limit failures.
        /// </summary>
        protected override void SetLimitFailureCells(DataSet dataset, XYValues vals, SheetView exportSheet, bool[] selectedChannels) {
            // Only selected channels get a sheet column, so col advances only for them. For
            // example, if only channels 0 and 2 are selected, they map to columns 0 and 1.
            var col = 0;
            var numHeaderRows = DataExportHelper2.GetNumHeaderRows((ExportSheetType)exportSheet.Tag);
            for (var ch = 0; ch < vals.ChannelCount; ch++) {
                if (selectedChannels[ch]) {
                    var xvals = vals.GetXValues(ch, vals.XUnit);

                    //Mark the lower limits
                    var crossings = GraphLimits.Crossings(dataset, ch, LimitType.Lower);
                    if (crossings != null && crossings.Length > 0) {
                        // The sheet's data rows follow its header rows. With 105 rows and 5 header
                        // rows, data rows 0..99 are marked, offset by 5.
                        SheetViewLimitFailures.MarkLimitFailures(exportSheet, xvals, crossings.XValues, col, 0, exportSheet.RowCount - numHeaderRows - 1, numHeaderRows);
                    }

                    //Mark the upper limits
                    crossings = GraphLimits.Crossings(dataset, ch, LimitType.Upper);
                    // Upper crossings are marked in the same column and row span as the lower
                    // ones, so one cell can be marked by either limit.
                    if (crossings != null && crossings.Length > 0) {
                        SheetViewLimitFailures.MarkLimitFailures(exportSheet, xvals, crossings.XValues, col, 0, exportSheet.RowCount - numHeaderRows - 1, numHeaderRows);
                    }

                    //Advance column
                    col++;
                }
            }
        }

        private static UserModelImageDescriptor GetImageDescriptor(LimitStatus limitStatus) {
            switch (limitStatus) {
                case LimitStatus.Pass:
                    return UserModelImageDescriptor.SequencePass;
                case LimitStatus.Warning:
                    return UserModelImageDescriptor.SequenceWarning;
                case LimitStatus.Fail:
                    return UserModelImageDescriptor.SequenceFail;
                default:
                    // Any LimitStatus value without an image throws here rather than reporting a
                    // wrong icon.
                    throw new ArgumentOutOfRangeException();
            }
        }

        internal override void SerializeReportLimits(ReportSection section, ReportSection.XYGraphResult graphResult) {
            // Nothing is written when the section has an error, or when neither graph nor its
            // joined right graph defines any limit.
            if (!section.HasError && (GraphLimits.AnyDefined || (_rightAppendedResult != null && _rightAppendedResult.GraphLimits.AnyDefined))) {
                foreach (var gc in ActiveGraphChannels) {
                    // The icon reflects the combined upper/lower status, including the left/right
                    // rules in GetChannelLimitStatus.
                    var img = GetImageDescriptor(GetChannelLimitStatus(gc));
                    var status = "";
                    // Secondary channels are listed only when the right graph allows editing
                    // limits. Their crossings are read from the right graph's limits.
                    if (!gc.IsSecondary || _rightAppendedResult.CanEditLimits) {
                        var limits = gc.IsSecondary ? _rightAppendedResult.GraphLimits : GraphLimits;
                        if (limits.HasCrossingsOnGraphChannel(gc, LimitType.Upper)) {
                            // Upper and lower failures are joined with a comma. The text falls
                            // back to the pass label when neither limit is crossed.
                            if (status.Length > 0) {
                                status += ", ";
                            }

                            status += UserModelResources.FailedUpperLimit;
                        }

                        if (limits.HasCrossingsOnGraphChannel(gc, LimitType.Lower)) {
                            if (status.Length > 0) {
                                status += ", ";
                            }

                            status += UserModelResources.FailedLowerLimit;
                        }

                        if (status.Length == 0) {
                            status = UserModelResources.ResultPass;
                        }

                        var label = gc.Label;
                        // The left/right suffix is added only when a secondary result with
                        // editable limits exists. This keeps the same channel label
                        // distinguishable on both sides.
                        if(SecondaryResult!= null && SecondaryResult.CanEditLimits) {
                            label = $"{gc.Label}({(gc.IsSecondary ? UserModelResources.RightLabel : UserModelResources.LeftLabel)})";
                        }
                        graphResult.AddChannelStatusReading(gc.Channel, label, img, status);
                    }
                }
            }
        }

        /// <summary>A waveform (samples over time) can be saved as a WAV file.</summary>
        public override bool CanExportWav => ResultType.Equals(MeasurementResultType.AcquiredWaveform) || ResultType.Equals(MeasurementResultType.ReferenceWaveform);

        /// <summary>
        /// Exports data to the specified .WAV file.
        /// </summary>
        /// <param name="fileName">The full path and name to write the WAV file.</param>
        /// <param name="audioFileType">The audio file type to write.</param>
        /// <param name="bitDepth">The bit depth of the exported file.</param>
        /// <param name="dataType">The type of the source data being exported.</param>
        /// <param name="dataIndex">The dataset index for the source data being exported.</param>
        /// <param name="replaceFileIfExists">Whether an existing file with the same name is replaced.</param>
        public void ExportWav(string fileName, FileAudioType audioFileType, SavedAcquisitionBitDepthType bitDepth, SourceDataType dataType, int dataIndex, bool replaceFileIfExists)
        {
            ExportWav(fileName, audioFileType, ResultKindBase.ToWavExportBitDepth(bitDepth), dataType, dataIndex, replaceFileIfExists);
        }

        /// <summary>Exports data to the specified .WAV file at a bit depth the save-waveform dialog offers (16, 24 or 32 bits).</summary>
        public void ExportWav(string fileName, FileAudioType audioFileType, WavExportBitDepth bitDepth, SourceDataType dataType, int dataIndex, bool replaceFileIfExists)
        {
            InvokeServices.DoInvoke(() => {
                // The check runs inside the invoke, so the thrown error surfaces to the caller of
                // ExportWav.
                if (!CanExportWav)
                {
                    throw APError.WavExportNotSupported.MakeException();
                }
                // dataIndex is one-based here and DataSet takes a zero-based index. For example,
                // dataIndex 1 selects data set 0.
                ResultKind.ExportDataToWav(fileName, new DataSet(OmUtils.ToDataType(dataType), dataIndex - 1), audioFileType, bitDepth, replaceFileIfExists);
            });
        }

        /// <summary>
        /// The proposed reading for cursor placement at the data point nearest to the x axis value.
        /// </summary>
        /// <param name="graphChannelDataInfo">Data description.</param>
        /// <param name="xval">The x axis value</param>
        /// <param name="yval">The y axis value</param>
        /// <param name="isRight">Whether the data of the right appended result is used.</param>
        public override (double, double) ProposedCursorValue(DataChannelInfo graphChannelDataInfo, double xval, double yval, bool isRight) {
            // Each early return leaves the proposed cursor at the given point when there is no
            // channel, data or datum to snap to.
            if (graphChannelDataInfo.IsNone) {
                return (xval, yval);
            }
            var data = GetData(graphChannelDataInfo.DataSet, isRight);
            if (data == null) {
                return (xval, yval);
            }
            var datum = data[graphChannelDataInfo.Channel, graphChannelDataInfo.ChannelIndex];
            if (datum == null || datum.IsEmpty) {
                return (xval, yval);
            }
            // Snaps to the sample whose X is nearest xval. On equal distances, OrderBy is stable,
            // so the earlier sample wins. For example, with X values 10, 20, 30 and xval 24, the
            // result is (20, Y at index 1).
            var valueIndex =
                datum.XValues.Select((d, i) => (d, i)).OrderBy(x => Math.Abs(x.d - xval)).FirstOrDefault();
            if (valueIndex.i >= 0) {
                return (valueIndex.d, datum.YValues[valueIndex.i]);
            }
            return (xval, yval);
        }
    }
}
