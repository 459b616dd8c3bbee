using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// A result that shows XY data, by data set (acquisitions appended one after the other): its
    /// upper and lower limits and whether it passes them, how its graph draws the data
    /// (interpolation, number of graph points), and which points its data is exported at (the
    /// data spec: a number of points or an export spec blob of the project).
    /// <para>
    /// The crossing points of the limits are worked out again whenever the data, a limit or how
    /// the limits apply changes. With a secondary result on the right axis,
    /// <see cref="FailureCondition"/> says whether a failure of either or only of both fails the
    /// result.
    /// </para>
    /// </summary>
    public class DataResultConfigKind : ResultKindBase
    {
        private readonly InterpolationType _interpolationMode;

        public DataResultConfigKind(MeasurementResultType resultType, int inputIndex = 0, InterpolationType interpolationMode = InterpolationType.Linear)
            : base(resultType, inputIndex)
        {
            _interpolationMode = interpolationMode;
            DataSetCount = AddTransient(new IntKind("DataSetCount", 0, 0));
            ActiveDataSetSingle = Add(new CustomKind<DataSet>("ActiveDataSetSingle", DataSet.Default)
            {
                Writer = (element, value) =>
                {
                    element.SetAttribute("DataType", value.DataType.ToString());
                    element.SetAttribute("DataIndex", XmlConvert.ToString(value.DataIndex));
                },
                Reader = element => element.HasAttribute("DataType")
                    ? new DataSet((DataType)Enum.Parse(typeof(DataType), element.GetAttribute("DataType")), XmlConvert.ToInt32(element.GetAttribute("DataIndex")))
                    : DataSet.Default,
            });
            UpperLimit = Add(new GraphLimitsKind("UpperLimit", true, ChannelCount));
            LowerLimit = Add(new GraphLimitsKind("LowerLimit", false, ChannelCount));
            TrackFirstLimitChannel = Add(new BoolKind("TrackFirstLimitChannel"));
            FailureCondition = Add(new EnumKind<FailureConditionType>("FailureCondition", FailureConditionType.LeftOrRight));
            InterpolationOn = Add(new BoolKind("InterpolationOn", interpolationMode != InterpolationType.None));
            NumberOfGraphPoints = Add(new EnumKind<NumberOfGraphPoints>("NumberOfGraphPoints", API.NumberOfGraphPoints.GraphPointsAllPoints));
            PointCount = Add(new IntKind("PointCount", 100, 2));
            ExportSpecHandle = Add(new CustomKind<BlobHandle>("ExportSpecHandle"));
            DataSpecNumberOfPoints = Add(new EnumKind<NumberOfGraphPoints>("DataSpecNumberOfPoints", API.NumberOfGraphPoints.GraphPointsAllPoints));
            DataSpecPointCount = Add(new IntKind("DataSpecPointCount", 100, 2));

            Data.ValueChanged += (s, e) => OnDataChanged();
            foreach (GraphLimitsKind limit in new[] { UpperLimit, LowerLimit })
            {
                limit.Data.ValueChanged += OnLimitChanged;
                limit.EnableLimit.ValueChanged += OnLimitChanged;
            }
            TrackFirstLimitChannel.ValueChanged += OnLimitChanged;
        }

        /// <summary>Raised when a limit curve, whether it is applied or how channels follow it changed.</summary>
        public event EventHandler LimitDataChanged;

        /// <summary>The number of data sets the result holds.</summary>
        public IntKind DataSetCount { get; }

        /// <summary>The data set the graph shows where it shows one at a time (<see cref="CanSelectDataSet"/>).</summary>
        public CustomKind<DataSet> ActiveDataSetSingle { get; }

        public GraphLimitsKind UpperLimit { get; }

        public GraphLimitsKind LowerLimit { get; }

        /// <summary>Whether every channel follows the limit curve of the first.</summary>
        public BoolKind TrackFirstLimitChannel { get; }

        /// <summary>How a failure on the left and on the right axis combine.</summary>
        public EnumKind<FailureConditionType> FailureCondition { get; }

        /// <summary>Whether the graph draws the data between its points as the result's <see cref="InterpolationMode"/> says.</summary>
        public BoolKind InterpolationOn { get; }

        /// <summary>How the result's data is drawn between its points.</summary>
        public InterpolationType InterpolationMode
        {
            get { return _interpolationMode; }
        }

        /// <summary>How many points the graph draws.</summary>
        public EnumKind<NumberOfGraphPoints> NumberOfGraphPoints { get; }

        /// <summary>The number of graph points when <see cref="NumberOfGraphPoints"/> asks for a number.</summary>
        public IntKind PointCount { get; }

        /// <summary>The export spec blob that data is exported by; null when the data spec is a number of points.</summary>
        public CustomKind<BlobHandle> ExportSpecHandle { get; }

        public EnumKind<NumberOfGraphPoints> DataSpecNumberOfPoints { get; }

        public IntKind DataSpecPointCount { get; }

        /// <summary>The result's data by data set; null before the first measurement and for a reading that is no XY data (a table, a bitstream comparison).</summary>
        public OmDataChannelCollectionList AppendedData
        {
            get { return Data.Value?.DatumType == DatumType.Om ? Data.Value.AsAppendedXY() : null; }
        }

        /// <summary>The data sets the result holds.</summary>
        public IEnumerable<DataSet> DataSets
        {
            get { return AppendedData?.DataSets ?? Enumerable.Empty<DataSet>(); }
        }

        /// <summary>Whether the graph shows one data set at a time: results over time or an FFT's frequencies (waveforms, spectra).</summary>
        public override bool CanSelectDataSet
        {
            get
            {
                switch (ResultType.XAxis)
                {
                    case AxisDataType.Time:
                    case AxisDataType.ScopeTime:
                    case AxisDataType.WaveformTime:
                    case AxisDataType.FftFrequency:
                        return true;
                    default:
                        return false;
                }
            }
        }

        public override bool HasDataSelector
        {
            get { return CanSelectDataSet; }
        }

        public override bool CanSelectChannels
        {
            get { return true; }
        }

        /// <summary>Whether the result holds points in the data set of <paramref name="dataType"/> and <paramref name="dataIndex"/>.</summary>
        public bool HasData(DataType dataType, int dataIndex)
        {
            OmDataChannelCollection data = AppendedData?.Lookup(dataType, dataIndex);
            return data != null && data.MaxDataLength > 0;
        }

        /// <summary>
        /// The grid the graph's data is given at: <paramref name="numberOfGraphPoints"/> (else the
        /// result's own choice) spread over the x axis's range on its scale.
        /// </summary>
        public ExportXyDataSpec GetDataGridSpec(NumberOfGraphPoints? numberOfGraphPoints = null, int? pointCount = null)
        {
            return new ExportXyDataSpec(Graph.XAxis.DisplayUnit.Value, XyDataRange.AllPointsInRange,
                Graph.XAxis.Minimum.Value, Graph.XAxis.Maximum.Value,
                Graph.XAxis.IsLog.Value ? SweepStepType.Log : SweepStepType.Lin, null,
                numberOfGraphPoints ?? NumberOfGraphPoints.Value, pointCount ?? PointCount.Value);
        }

        /// <summary>The points the data is exported at: the export spec blob when one is chosen, else the data spec's number of points over the x axis.</summary>
        public ExportXyDataSpec GetExportSpec()
        {
            if (ExportSpecHandle.Value != null)
                return ExportXyDataSpec.FromBlobHandle(ExportSpecHandle.Value);
            return GetDataGridSpec(DataSpecNumberOfPoints.Value, DataSpecPointCount.Value);
        }

        /// <summary>
        /// Exports the data at the points of the project's export spec named
        /// <paramref name="specName"/>, which must give its points in the family of
        /// <paramref name="xUnit"/>.
        /// </summary>
        public void SetExportSpec(string specName, Unit xUnit)
        {
            BlobHandle handle = BlobStore.Instance?.GetBlob(specName, BlobType.ExportSpec, false);
            if (handle == null)
                throw new APException("The project holds no export spec named " + specName + ".", APError.InvalidArgument);
            ExportXyDataSpec spec = ExportXyDataSpec.FromBlobHandle(handle);
            if (!spec.XUnit.IsInSameFamily(xUnit))
                throw new APException("The export spec " + specName + " gives its points in " + spec.XUnit.GetUnitString() + ".", APError.InvalidArgument);
            ExportSpecHandle.Value = handle;
        }

        /// <summary>Exports the data at a number of points (in place of an export spec).</summary>
        public void SetDataSpecNumberOfPoints(NumberOfGraphPoints numberOfPoints, int? pointCount = null)
        {
            var changes = new List<StatebaseChange>();
            AddDataSpecChanges(changes, numberOfPoints, pointCount ?? DataSpecPointCount.Value);
            ChangeBatch.Commit(changes);
        }

        /// <summary>Adds the changes that set the data spec to a number of points.</summary>
        public void AddDataSpecChanges(ICollection<StatebaseChange> changes, NumberOfGraphPoints numberOfPoints, int pointCount)
        {
            changes.Add(new ScalarChange(ExportSpecHandle, null));
            changes.Add(new ScalarChange(DataSpecNumberOfPoints, numberOfPoints));
            changes.Add(new ScalarChange(DataSpecPointCount, pointCount));
        }

        /// <summary>Adds the changes that would bring the data spec back to what it is now.</summary>
        public void CacheDataSpec(ICollection<StatebaseChange> changes)
        {
            ExportSpecHandle.CacheValues(changes);
            DataSpecNumberOfPoints.CacheValues(changes);
            DataSpecPointCount.CacheValues(changes);
        }

        /// <summary>
        /// Fails when an applied limit is crossed. With a secondary result (<paramref name="secondary"/>)
        /// the right axis's limits count too, as <see cref="FailureCondition"/> says: either side
        /// failing fails the result, only both sides failing does, or a failure only warns.
        /// </summary>
        public override LimitStatus CheckPassedLimits(ResultKindBase secondary)
        {
            // A bitstream comparison passes when the stream came in sync with its reference and no frame differed.
            if (Data.Value is CompareBitstreamMetaData compare)
                return compare.StartFrame >= 0 && compare.Errors.Count == 0 ? LimitStatus.Pass : LimitStatus.Fail;
            bool left = UpperLimit.Passed && LowerLimit.Passed;
            if (!(secondary is DataResultConfigKind right))
                return left ? LimitStatus.Pass : LimitStatus.Fail;
            bool rightPassed = right.UpperLimit.Passed && right.LowerLimit.Passed;
            switch (FailureCondition.Value)
            {
                case FailureConditionType.LeftAndRight:
                    return left || rightPassed ? LimitStatus.Pass : LimitStatus.Fail;
                case FailureConditionType.Ignore:
                    return left && rightPassed ? LimitStatus.Pass : LimitStatus.Warning;
                default:
                    return left && rightPassed ? LimitStatus.Pass : LimitStatus.Fail;
            }
        }

        private void OnDataChanged()
        {
            OmDataChannelCollectionList data = AppendedData;
            var changes = new List<StatebaseChange>
            {
                new ScalarChange(DataSetCount, data?.Count ?? 0),
            };
            AddCrosspointChanges(changes);
            ChangeBatch.Commit(changes);
        }

        private void OnLimitChanged(object sender, EventArgs e)
        {
            var changes = new List<StatebaseChange>();
            AddCrosspointChanges(changes);
            ChangeBatch.Commit(changes);
            LimitDataChanged?.Invoke(this, EventArgs.Empty);
        }

        private void AddCrosspointChanges(ICollection<StatebaseChange> changes)
        {
            IReferencedValues refs = FindAncestor<MeasurementContextKind>()?.UnitReferences?.Value ?? ReferencedValues.Empty;
            foreach (GraphLimitsKind limit in new[] { UpperLimit, LowerLimit })
            {
                changes.Add(new ScalarChange(limit.Crosspoints,
                    limit.FindCrosspoints(AppendedData, TrackFirstLimitChannel.Value, Graph.XAxis.IsLog.Value, Graph.DataAxis.IsLog.Value, refs)));
            }
        }
    }
}
