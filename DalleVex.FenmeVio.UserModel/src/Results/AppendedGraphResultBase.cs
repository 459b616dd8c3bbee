/*
 * Base for XY graph results whose data are appended as a list of data sets, each a channel
 * collection. It keeps the DataResultConfigKind in _dataconfig, subscribes to its active-data-set,
 * interpolation and failure-condition events in the constructor, and removes those handlers in
 * Dispose. Data are read from _dataconfig.Data as an appended XY list, converted to the X and
 * left-axis display units in GetDataFromConfig, interpolated into CachedXYValues by GetXYValues,
 * and joined with the right-axis result's values in GetValues. Export builds sheets from those
 * values, and export specifications are loaded from files into blobs or edited through a shared
 * statevar in the nested model class.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Xml;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Core.Services;
using static DalleVex.Core.Services.FakeSpreadsheet;
using DalleVex.Om;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DataType=DalleVex.Om.DataType;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.GraphModel;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public abstract partial class AppendedGraphResultBase : ResultBase
    {
        /// <summary>
        /// Once set, a second Dispose call skips all cleanup, the base call included.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// The config passed to the constructor, kept in its concrete type; null after Dispose.
        /// </summary>
        protected DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results.DataResultConfigKind _dataconfig
        {
            get;
            private set;
        }
        /// <summary>
        /// The secondary result cast to AppendedGraphResult; null when there is none or it is of
        /// another type. Refreshed when a secondary result is created and cleared when it is
        /// disposed.
        /// </summary>
        protected AppendedGraphResult _rightAppendedResult { get; private set; }
        /// <summary>
        /// Read once from the config in the constructor and not updated afterwards.
        /// </summary>
        private readonly DalleVex.Om.Common.InterpolationType _interpolationType;

        // Properties

        public EnumSetting<DalleVex.API.NumberOfGraphPoints> NumberOfGraphPointsSetting { get; private set; }
        /// <summary>
        /// These settings and NumberOfGraphPointsSetting each wrap one config statevar; Dispose
        /// releases and nulls them.
        /// </summary>
        public IntSetting PointCountSetting { get; private set; }
        public BoolSetting TrackFirstLimitChannelSetting { get; private set; }
        public EnumSetting<DalleVex.API.FailureConditionType> FailureConditionSetting { get; private set; }

        // Constructors

        protected AppendedGraphResultBase(DalleVex.FenmeVio.UserModel.Results.ResultParameters resultParameters,
            DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results.DataResultConfigKind config)
            : base(resultParameters, config)
        {
            // Must be assigned before the subscriptions below, which go through it.
            _dataconfig = config;
            _dataconfig.ActiveDataSetSingle.ValueChanged += new System.EventHandler(ActiveDataSet_ValueChanged);
            _dataconfig.InterpolationOn.ValueChanged += InterpolationOnValueChanged;
            _interpolationType = config.InterpolationMode;

            NumberOfGraphPointsSetting      = new EnumSetting<DalleVex.API.NumberOfGraphPoints>(config.NumberOfGraphPoints);
            PointCountSetting               = new IntSetting(config.PointCount);
            TrackFirstLimitChannelSetting   = new BoolSetting (config.TrackFirstLimitChannel);
            FailureConditionSetting         = new EnumSetting<DalleVex.API.FailureConditionType>(config.FailureCondition);

            // A secondary result may already exist when this object is built, so the typed
            // reference is taken here as well as in OnCreateSecondaryResult.
            if (SecondaryResult != null)
            {
                _rightAppendedResult = SecondaryResult as AppendedGraphResult;
            }

            // Failure condition changes are reported as limit changes through
            // FailureConditionChanged.
            config.FailureCondition.ValueChanged += FailureConditionChanged;

            // Adds the failure condition to the parameters shown in reports.
            AddParameter(DalleVex.FenmeVio.Reports.ReportLabel.FailureConditions, FailureConditionSetting, ResultParameterDisplayType.Report);
        }

        private void FailureConditionChanged(object sender, EventArgs e)
        {
            OnLimitsChanged(sender, e);
        }

        protected override void OnCreateSecondaryResult()
        {
            // The base runs first so SecondaryResult is already set when it is cast.
            base.OnCreateSecondaryResult();

            if (SecondaryResult != null)
            {
                _rightAppendedResult = SecondaryResult as AppendedGraphResult;
            }
        }

        protected override void OnDisposeSecondaryResult()
        {
            // Cleared first; afterwards right-axis paths such as GetValues and ExportData find no
            // right result.
            _rightAppendedResult = null;
            base.OnDisposeSecondaryResult();
        }

        /// <summary>
        /// fires when the interpolation property value changes
        /// </summary>
        void InterpolationOnValueChanged(object sender, EventArgs e)
        {
            OnInterpolationOnChanged();
        }

        public event System.EventHandler ActiveDataSetChanged;
        void ActiveDataSet_ValueChanged(object sender, EventArgs e)
        {
            // The statevar's own sender is passed on, not this object.
            if (ActiveDataSetChanged != null)
            {
                ActiveDataSetChanged(sender, e);
            }
        }

        public override int AcquisitionCount
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    // One acquisition per data set, so this equals DataSets.Count.
                    return DataSets.Count;
                });
            }
        }

        public override List<DataSet> DataSets
        {
            get
            {
                var data = _dataconfig.Data.Value;
                // Only Om-typed data are read as an appended XY list; null data or any other datum
                // type fall back to the base list.
                var dataSets = data?.DatumType == DatumType.Om ? data.AsAppendedXY() : null;
                if (dataSets == null)
                {
                    return base.DataSets;
                }

                // A new list is returned on each call, so callers may add to it, as
                // GetSequenceResult does, without changing the stored data.
                return new List<DataSet>(dataSets.DataSets);
            }
        }
        /// <summary>
        /// return true if a dataset exists at the specified index
        /// </summary>
        /// <param name="dataSetIndex">dataset index</param>
        /// <returns></returns>
        protected override bool HasDataSet(int dataSetIndex)
        {
            // With no data sets the answer is false before the appended list is read.
            if (AcquisitionCount == 0)
            {
                return false;
            }

            // Missing data become an empty list rather than null.
            OmDataChannelCollectionList odl = _dataconfig.Data.Value?.AsAppendedXY() ?? new OmDataChannelCollectionList();

            // A specific index is true only when that collection has MaxDataLength above 0, and
            // false past the end; -1 checks all, e.g. lengths 10 and 0 give false.
            if (dataSetIndex != -1)
            {
                if (dataSetIndex >= odl.Count)
                {
                    return false;
                }

                return (odl[dataSetIndex].MaxDataLength > 0);
            }

            return odl.Data.All(dataColl => dataColl.MaxDataLength != 0);
        }

        public override bool HasActiveAcquisition
        {
            get
            {
                // Taken from the config's CanSelectDataSet rather than from counting data sets.
                return _dataconfig.CanSelectDataSet;
            }
        }
        /// <summary>
        /// Obsolete as an error, so any compiled use fails; the accessors do nothing.
        /// </summary>
        [Obsolete("This property is obsolete.  Use IMeasurement.SetDataVisible instead", true)]
        public int ActiveAcquisition
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }
        public override DataSet ActiveDataSetSingle
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return _dataconfig.ActiveDataSetSingle.Value;
                });
            }

            set
            {
                // The setter writes directly, without InvokeServices; a change the statevar
                // reports reaches ActiveDataSetChanged through the handler hooked in the
                // constructor.
                _dataconfig.ActiveDataSetSingle.Value = value;
            }
        }

        public event System.EventHandler DataSetCountChanged
        {
            add
            {
                // Subscribers attach to the config's DataSetCount statevar directly.
                _dataconfig.DataSetCount.ValueChanged += value;
            }

            remove
            {
                _dataconfig.DataSetCount.ValueChanged -= value;
            }
        }

        /// <summary>
        /// get all (visible) channels for the active acquisitions
        /// </summary>
        /// <param name="secondary"></param>
        /// <returns></returns>
        public override IEnumerable<GraphChannel> ActiveGraphChannelsForGrid(bool secondary)
        {
            // The right result's active set is used only for the secondary grid and only when a
            // right result exists; otherwise this result's active set filters both.
            DataSet dataSet = _rightAppendedResult != null && secondary
                ? _rightAppendedResult.ActiveDataSetSingle
                : ActiveDataSetSingle;

            // Base channels are narrowed to those matching that single data set.
            return base.ActiveGraphChannelsForGrid(secondary).Where(gc => gc.Matches(dataSet));
        }

        [Obsolete("This property is obsolete.  Use IMeasurement.SetDataVisible instead", true)]
        public void SetActiveAcquisition (SourceDataType dataType, int index)
        {
        }

        public void ClearData(int acqNum)
        {
            InvokeServices.DoInvoke(() =>
            {
                // acqNum is a 0-based position in the appended list, mapped to its data set before
                // clearing.
                DataSet ds = _dataconfig.AppendedData.GetDataSet(acqNum);
                base.ClearData(ds);
            });
        }

        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            InvokeServices.DoInvoke(() =>
            {
                // maxDataIndex ends as the largest 0-based index of this type plus one, i.e. the
                // highest 1-based index; e.g. sets of that type at 0 and 2 give 3, and with none,
                // index 1 is still accepted.
                int maxDataIndex = 1;

                // find the max index for this type of acquisitions
                foreach (DataSet dataSet in DataSets)
                {
                    if (dataSet.DataType == dataType.ToDataType())
                    {
                        maxDataIndex = Math.Max(maxDataIndex, dataSet.DataIndex + 1);
                    }
                }

                // indices are 1 based, so make sure the index is <= max index
                UserModelUtils.CheckRange(dataIndex, 1, maxDataIndex);
                // The 1-based index is turned back into a 0-based DataSet index.
                base.ClearData(new DataSet(dataType.ToDataType(), dataIndex - 1));
            });
        }

        public SourceDataType GetDataType(int index)
        {
            return InvokeServices.DoInvoke(() =>
            {
                List<DataSet> dataSets = DataSets;
                // index is a 0-based position in DataSets; GetDataIndex below returns the 1-based
                // index of the set there, e.g. DataIndex 0 gives 1.
                UserModelUtils.CheckRange(index, dataSets.Count);
                return dataSets[index].DataType.ToSourceDataType();
            });
        }
        public int GetDataIndex(int index)
        {
            return InvokeServices.DoInvoke(() =>
            {
                List<DataSet> dataSets = DataSets;
                UserModelUtils.CheckRange(index, dataSets.Count);
                return dataSets[index].DataIndex + 1;
            });
        }

        public IXYValues GetData(SourceDataType dataType, int dataIndex)
        {
            return InvokeServices.DoInvoke<MeasurementXyyValues>(() =>
            {
                // The public 1-based dataIndex becomes the 0-based DataSet index.
                DataSet ds = new DataSet(dataType.ToDataType(), dataIndex - 1);
                return GetValues(ds, _dataconfig.GetDataGridSpec());
            });
        }

        public IXYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numUserGraphPoints, int pointCount)
        {
            return InvokeServices.DoInvoke<MeasurementXyyValues>(() =>
            {
                DataSet ds = new DataSet(dataType.ToDataType(), dataIndex - 1);
                // As above, but the grid spec uses the given point setting and count instead of
                // the stored ones.
                return GetValues(ds, _dataconfig.GetDataGridSpec(numUserGraphPoints, pointCount));
            });
        }

        /// <summary>
        /// check if a result has data on the specified axis
        /// used by script generation to determine if set data visisble is needed
        /// </summary>
        /// <param name="dataType">result type</param>
        /// <param name="dataindex">data index (1 based)</param>
        /// <param name="axis">the axis: left or right</param>
        /// <returns></returns>
        public bool HasDataOnAxis(SourceDataType dataType, int dataindex, VerticalAxis axis)
        {
            return InvokeServices.DoInvoke(() =>
            {
                if (axis == VerticalAxis.Right )
                {
                    // Right asks the secondary result about its own left axis; no
                    // AppendedGraphResult there gives false.
                    return (SecondaryResult is AppendedGraphResult right) && right.HasDataOnAxis(dataType, dataindex, VerticalAxis.Left);
                }

                // dataindex is passed to HasData as given, without a 1-based shift.
                return _dataconfig != null && _dataconfig.HasData(dataType.ToDataType(), dataindex);
            });
        }

        public int FindAcquisitionIndex(DataType dataType, int dataIndex)
        {
            // Returns the list position of the first collection with the given DataIndex whose
            // type matches, where any two measured types count as a match; -1 when none does.
            OmDataChannelCollectionList odl = _dataconfig.Data.Value.AsAppendedXY();

            for (int i = 0; i < odl.Count; ++i)
            {
                if (odl[i].DataIndex == dataIndex)
                {
                    if ((odl[i].DataType == dataType) ||
                        (dataType.IsMeasured() && odl[i].DataType.IsMeasured()))
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Get converted XY acquisition by acquisition index
        /// </summary>
        /// <param name="acquisition">The 0-based index of the acquisition</param>
        /// <returns>null if acquisition is None; otherwise the acquisition corresponding to the supplied index</returns>
        internal OmDataChannelCollection GetDataFromConfig(int acquisition)
        {
            // The position is mapped to its data set through the appended data, then converted
            // like any other set.
            DataSet ds = _dataconfig.AppendedData.GetDataSet(acquisition);
            return GetDataFromConfig(ds);
        }

        /// <summary>
        /// Get converted XY data for a given data set
        /// </summary>
        /// <param name="ds">The data set to get</param>
        /// <returns>
        /// null if ds is empty; 
        /// otherwise the acquisition corresponding to the supplied data set</returns>
        internal virtual OmDataChannelCollection GetDataFromConfig(DataSet ds)
        {
            // Null for DataSet None, after Dispose, with no appended data, or when the lookup
            // gives null; otherwise converted to the X and left display units using the unit
            // references.
            return ds.IsNone || _dataconfig == null
                ? null
                : _dataconfig.AppendedData?[ds]?.GetConvertedCollection(XAxisModel.DisplayUnit, LeftAxisModel.DisplayUnit, UnitReferences.Value);
        }

        /// <summary>
        /// get converted OmDataChannelCollection for a given dataset
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="secondary"></param>
        /// <returns></returns>
        public OmDataChannelCollection GetData(DataSet ds, bool secondary = false)
        {
            // Secondary data come only from a right result of AppendedGraphResult type; without
            // one, this result's data are returned.
            if (secondary && _rightAppendedResult != null)
            {
                return _rightAppendedResult.GetDataFromConfig(ds);
            }

            return GetDataFromConfig(ds);
        }

        /// <summary>
        /// get converted OmDataChannelCollection for a given acquisition index
        /// </summary>
        /// <param name="acquisition"></param>
        /// <param name="secondary"></param>
        /// <returns></returns>
        public OmDataChannelCollection GetData(int acquisition, bool secondary = false)
        {
            if (secondary && _rightAppendedResult != null)
            {
                return _rightAppendedResult.GetDataFromConfig(acquisition);
            }

            return GetDataFromConfig(acquisition);
        }

        public OmDataChannelCollection GetInterpolatedData( DataSet ds, ExportXyDataSpec dataSpec )
        {
            OmDataChannelCollection odcl = GetData(ds);

            // No data for the set gives null, not an empty collection.
            if(odcl == null)
            {
                return null;
            }

            // X follows the spec's unit while Y stays in the collection's own unit; interpolation
            // uses the fixed _interpolationType.
            return odcl.InterpolateOmDataChannelCollection(dataSpec, dataSpec.XUnit, XAxisModel.AxisProperties, odcl.YUnit, YAxisModel.AxisProperties, _interpolationType, UnitReferences.Value);
        }

        /// <summary>
        /// Get XYyValue for an acquisition
        /// </summary>
        /// <param name="acquisition">the acquisition index (0 based, -1 for the latest)</param>
        /// <returns></returns>
        public MeasurementXyyValues GetValues(int acquisition, ExportXyDataSpec dataSpec)
        {
            DataSet ds;
            // -1 means the latest; with no data sets it yields None instead of failing. E.g. with
            // 3 sets, -1 picks DataSets[2] and 3 throws.
            if (acquisition == -1 && DataSets.Count == 0)
            {
                ds = DataSet.None;
            }
            else
            {
                if (acquisition >= DataSets.Count)
                {
                    throw ApiExtensions.MakeException(APError.SourceDataTypeInactive );
                }

                ds = DataSets[acquisition == -1 ? DataSets.Count -1 : acquisition];
            }

            return GetValues(ds, dataSpec);
        }
        /// <summary>
        /// Return a grid for numberOfGraphPoints requested.
        /// </summary>
        /// <param name="numberOfGraphPoints">number of data grid points requested</param>
        /// <returns>a grid spec for the requested NumberOfGrigPoints</returns>
        public virtual ExportXyDataSpec GetDataGridSpec( NumberOfGraphPoints? numberOfGraphPoints = null, int? pointcount = null)
        {
            return _dataconfig.GetDataGridSpec(numberOfGraphPoints, pointcount);
        }

        /// <summary>
        /// Get converted, interpolated XY values
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="dataSpec"></param>
        /// <param name="activeGraphChannels"></param>
        /// <returns></returns>
        public CachedXYValues GetXYValues(DataSet ds, ExportXyDataSpec dataSpec, IEnumerable<GraphChannel> activeGraphChannels)
        {
            // The three arrays are built in the same order, so index i in each refers to the same
            // channel.
            var channelNames = activeGraphChannels.Select(gc => gc.ChannelName).ToArray();
            var upperlimits = activeGraphChannels.Select(gc => gc.UpperLimitStatus).ToArray();
            var lowerlimits = activeGraphChannels.Select(gc => gc.LowerLimitStatus).ToArray();

            // Data come from the left-axis path of GetData, converted to this result's display
            // units, and the limits are this result's own.
            return new CachedXYValues(SheetName, GetData(ds), channelNames, upperlimits, lowerlimits,
                UpperLimitInternal, LowerLimitInternal, XAxisModel.AxisProperties, YAxisModel.AxisProperties, UnitReferences.Value, _interpolationType, dataSpec);
        }

        /// <summary>
        /// Get XYValues for a dataset (in the main context returns values on left axis; in the secondary context returns value on right axis)
        /// </summary>
        /// <param name="ds"></param>
        /// <returns>null if ds has no data</returns>
        public MeasurementXyyValues GetValues(DataSet ds, ExportXyDataSpec dataSpec)
        {
            return InvokeServices.DoInvoke<MeasurementXyyValues>(() =>
            {
                // get the left values
                var activeLeftChannels = GetGraphChannels(ds, false);
                // Left channels and values always come from this result.
                CachedXYValues leftValues = GetXYValues(ds, dataSpec, activeLeftChannels);

                CachedXYValues rightValues = null;

                DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results.ResultKindBase rightKind = null;


                // get the right values if it exists
                if (_rightAppendedResult != null)
                {
                    // Right channels are chosen by this result with the secondary flag, while the
                    // right result builds the values from the same data set.
                    var activeRightChannels = GetGraphChannels(ds, true);
                    rightValues = _rightAppendedResult.GetXYValues(ds, dataSpec, activeRightChannels);
                    rightKind = _rightAppendedResult.ResultKind;
                }

                var limitpair = _dataconfig.CheckPassedLimits(rightKind);

                // rightValues stays null without a right result; the X unit is this result's
                // display unit.
                var values = new MeasurementXyyValues(ViewType, leftValues, rightValues, Name, 
                    XAxisModel.DisplayUnit, limitpair);

                return values;
            });
        }

        public string[] ExportDataSpecifications
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    // The available specifications depend on the current X display unit.
                    return _dataconfig.Graph.XAxis.DisplayUnit.Value.GetExportDataSpecifications();
                });
            }
        }

        public string ExportSpecification
        {
            // The name of the export spec chosen for this result, or null when none is.
            get { return InvokeServices.DoInvoke(() => _dataconfig.ExportSpecHandle.Value?.Name); }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    // The name is stored with the current X display unit.
                    _dataconfig.SetExportSpec(value, _dataconfig.Graph.XAxis.DisplayUnit.Value);
                });
            }
        }

        public static IXyDataExportSpecification LoadExportSpecification(Om.Common.ICustomKind_ReadWrite<BlobHandle> blobVar,
            DalleVex.Core.Unit? unit, string fileName, bool replaceIfExists, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
        {
            // The loop repeats only after existing blobs have been replaced; the file is then read
            // and added again.
            bool tryAgain = true;

            while (tryAgain)
            {
                try
                {
                    using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    {
                        XmlDocument xDoc = new XmlDocument();
                        // With no resolver, loading resolves no external entities or references.
                        xDoc.XmlResolver = null;
                        xDoc.Load(fs);
                        fs.Position = 0;

                        ExportXyDataSpec eds = ExportXyDataSpec.DeserializeFromXml(xDoc.DocumentElement);
                        // A spec whose X unit has a different base unit from the graph's X unit is
                        // rejected; a null unit skips the check.
                        if (unit.HasValue && unit.Value.GetBaseUnit() != eds.XUnit.GetBaseUnit())
                        {
                            throw ApiExtensions.MakeException(APError.InvalidExportSpecFileUnit);
                        }
                    }

                    // Only after validation is the file stored as a blob and its handle written to
                    // blobVar.
                    var blob = BlobStore.Instance.AddBlobFromFile(fileName, BlobType.ExportSpec);
                    blobVar.Value = blob;
                }
                catch (BlobHandleExistsException ex)
                {
                    // Blobs matching by name or content are replaced and the load is retried;
                    // without replaceIfExists, a name match is reported before a content match.
                    if (replaceIfExists)
                    {
                        OmManager.Instance.ReplaceBlobs(ex.BlobHandleMatchesByName
                            .Concat(ex.BlobHandleMatchesByContent), fileName, false);
                        continue;
                    }
                    else if (ex.MatchesByName)
                    {
                        throw ApiExtensions.MakeException(APError.FileExportSpecNameExists);
                    }
                    else if (ex.MatchesByContent)
                    {
                        throw ApiExtensions.MakeException(APError.FileExportSpecContentExists);
                    }
                }
                catch (APException)
                {
                    // An APException from the try, such as the unit mismatch, passes through
                    // unchanged; any other failure becomes InvalidExportSpecFile.
                    throw;
                }
                catch (Exception ex)
                {
                    throw ApiExtensions.MakeException(APError.InvalidExportSpecFile, ex);
                }
                tryAgain = false;
            }

            // The returned model reads its spec from the stored blob handle.
            return new XyDataExportSpecificationModel(ExportXyDataSpec.FromBlobHandle(blobVar.Value), unitRefs);
        }

        public IXyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            return InvokeServices.DoInvoke(() =>
            {
                return LoadExportSpecification(_dataconfig.ExportSpecHandle, _dataconfig.Graph.XAxis.DisplayUnit.Value, fileName, replaceIfExists, UnitReferences);
            });
        }

        public void ExportData(string fileName, string exportSpecification)
        {
            // Exports measured data set 1 on the left axis, with an empty selection meaning all
            // channels, overwriting rather than appending.
            ExportData(fileName, exportSpecification, new bool[0], SourceDataType.Measured, 1);
        }

        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex)
        {
            ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, VerticalAxis.Left, false);
        }

        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels,
            SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis, false);
        }

        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels,
            SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            InvokeServices.DoInvoke(() =>
            {
                // pass null for an empty array; this has special meaning when exporting
                bool[] channels = selectedChannels == null || selectedChannels.Length == 0 ? null : selectedChannels;

                // Right hands the whole export to the right result on its own left axis.
                if (axis == VerticalAxis.Right)
                {
                    if (_rightAppendedResult == null)
                    {
                        throw ApiExtensions.MakeException(APError.SourceDataTypeInactive);
                    }

                    _rightAppendedResult.ExportData(fileName, exportSpecification, channels, dataType, dataIndex, VerticalAxis.Left, append);
                    return;
                }

                // The current spec handle and point count are captured so the finally block can
                // restore them whatever the export does.
                var currentExportSpec = _dataconfig.ExportSpecHandle.Value;
                var currentNumPoints = _dataconfig.DataSpecNumberOfPoints.Value;
                ExportSpecification = exportSpecification; // Remember this setting so it gets saved in the project

                try
                {
                    // Units come from the graph's current display axes.
                    string xUnitStr = UnitServices.GetUnitString(_dataconfig.Graph.XAxis.DisplayUnit.Value);
                    string yUnitStr = UnitServices.GetUnitString(_dataconfig.Graph.DataAxis.DisplayUnit.Value);
                    // Runs directly with a null progress handler, unlike the unit-based ExportData
                    // overloads, which run the export in a BlockingAction.
                    DoExport(null, fileName, xUnitStr, yUnitStr, new DataSet(dataType.ToDataType(), dataIndex - 1), channels, append, _dataconfig.GetExportSpec());
                }
                finally
                {
                    // Both values are restored in a single committed change.
                    OmManager.Instance.CommitMultipleChanges(new[]
                    {
                            new ScalarChange(_dataconfig.ExportSpecHandle, currentExportSpec),
                            new ScalarChange(_dataconfig.DataSpecNumberOfPoints, currentNumPoints),
                        });
                }
            });
        }

        public IXyDataExportSpecification CreateExportSpecification()
        {
            return InvokeServices.DoInvoke(() =>
            {
                // A new spec starts from the graph's current X range and display unit.
                return new XyDataExportSpecificationModel(_dataconfig.Graph.XAxis.Minimum.Value, _dataconfig.Graph.XAxis.Maximum.Value, _dataconfig.Graph.XAxis.DisplayUnit.Value, UnitReferences);
            });
        }

        protected static int ComputeActualNumChannels(int dataChannelCount, bool[] selectedChannels)
        {
            // Null means all channels, capped by the 16 entries of AllChannelsSelected; e.g. 20
            // channels with null count 16, and 4 channels with {true,false,true} count 2.
            selectedChannels = selectedChannels ?? AllChannelsSelected;

            int n = 0;
            for (int i = 0; i < Math.Min(dataChannelCount, selectedChannels.Length); ++i)
            {
                if (selectedChannels[i])
                    ++n;
            }

            return n;
        }

        public override SheetView GetExportDataSheet(DataSet dataset, bool[] selectedChannels, MeasurementProgressEventHandler progress)
        {
            // A null data set means the latest; with no data sets this throws
            // SourceDataTypeInactive.
            if (dataset == null)
            {
                dataset = DataSets.LastOrDefault();
            }

            if (dataset == null)
            {
                throw ApiExtensions.MakeException(APError.SourceDataTypeInactive);
            }

            var activeGraphChannels = GetGraphChannels(dataset, false);
            var exportspec = _dataconfig.GetExportSpec();

            var gresults = GetXYValues(dataset, exportspec, activeGraphChannels);
            var results = gresults.XYValues;

            // Unit.NA in the spec means the graph's X display unit is used.
            var xunit = (exportspec.XUnit == Unit.NA) ? XAxisModel.DisplayUnit : exportspec.XUnit;
            var yunit = YAxisModel.DisplayUnit;

            // A null selection selects every channel of the values.
            var checkedChannels = selectedChannels ?? Enumerable.Repeat(true, results.ChannelCount).ToArray();
            object[,] sheetData = results.GetSheetData(checkedChannels,  xunit, yunit );

            var sheet = DataExportHelper.PopulateSheet(Name, GetNotesFromDataSetInfo(dataset),
                results.GetChannelNames(checkedChannels), sheetData,
                UnitServices.GetUnitString(xunit), UnitServices.GetUnitString(yunit), progress);

            // The trace count tag and failure cells are set only on a non-empty sheet, the tag on
            // the first cell.
            if (sheet.RowCount > 0 && sheet.ColumnCount > 0)
            {
                sheet.Cells[0, 0].Tag = results.TraceCount;
                SetLimitFailureCells(dataset, results, sheet, checkedChannels);
            }

            return sheet;
        }

        protected virtual SheetView GetExportDataSheet(string xUnitStr, string yUnitStr, MeasurementProgressEventHandler progress,
            DataSet dataSet, bool[] selectedChannels, ExportXyDataSpec spec)
        {
            // the set may be All, in which case we want the latest
            DataSet lastset = dataSet.IsAll ? DataSets.LastOrDefault() : dataSet;

            // The set may be All; lastset holds the latest set in that case.
            var activeGraphChannels = GetGraphChannels(lastset, false);
            var results = GetXYValues(lastset, spec, activeGraphChannels).XYValues;

            var checkedChannels = selectedChannels ?? Enumerable.Repeat(true, results.Count).ToArray();

            // An empty unit string falls back to the values' own unit.
            var sheet = DataExportHelper.PopulateSheet(GetNotesFromDataSetInfo(lastset), results,
                xUnitStr.Length > 0 ? xUnitStr : results.XUnit,
                yUnitStr.Length > 0 ? yUnitStr : results.YUnit,
                checkedChannels, progress);

            // Derived classes mark limit failures here; this class's version does nothing.
            SetLimitFailureCells(lastset, results, sheet, checkedChannels);

            return sheet;
        }

        /// <summary>
        /// Empty here; override to mark failed cells on the export sheet.
        /// </summary>
        protected virtual void SetLimitFailureCells(DataSet dataset, XYValues vals, SheetView exportSheet, bool[] selectedChannels)
        {
        }

        protected OmDataChannelCollection LatestDataChannelValues
        {
            get
            {
                // AcquisitionCount - 1 is the last position; with no data sets the index passed is
                // -1.
                return GetData(AcquisitionCount - 1);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only when disposing; the flag is set and the base disposed in
            // either case, the base even if cleanup throws.
            if (!_disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (NumberOfGraphPointsSetting != null)
                        {
                            NumberOfGraphPointsSetting.Dispose();
                            NumberOfGraphPointsSetting = null;
                        }

                        PointCountSetting?.Dispose();
                        PointCountSetting = null;

                        if (TrackFirstLimitChannelSetting != null)
                        {
                            TrackFirstLimitChannelSetting.Dispose();
                            TrackFirstLimitChannelSetting = null;
                        }

                        if (FailureConditionSetting != null)
                        {
                            FailureConditionSetting.Dispose();
                            FailureConditionSetting = null;
                        }

                        if (_dataconfig != null)
                        {
                            // Removes the three handlers added in the constructor before the
                            // config reference is dropped.
                            _dataconfig.ActiveDataSetSingle.ValueChanged -= ActiveDataSet_ValueChanged;
                            _dataconfig.InterpolationOn.ValueChanged -= InterpolationOnValueChanged;
                            _dataconfig.FailureCondition.ValueChanged -= FailureConditionChanged;

                            _dataconfig = null;
                        }

                        _rightAppendedResult = null;
                    }
                    _disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        internal bool PassedLimitCheckOnActiveDatasets(bool checkFailureCondition)
        {
            // True when every active channel has NA status on both the upper and lower checks.
            return ActiveGraphChannels.All(graphChannel =>
            {
                return (GetChannelLimitStatus(graphChannel, true) == LimitStatus.NA &&
                        GetChannelLimitStatus(graphChannel, false) == LimitStatus.NA);
            });
        }

        public override bool PassedLimitChecks
        {
            get
            {
                // In this class every limit check reports passed, for the result and for each
                // channel.
                return true;
            }
        }

        public override bool PassedLowerLimitCheckOnChannel(int ch)
        {
            return true;
        }

        public override bool PassedUpperLimitCheckOnChannel(int ch)
        {
            return true;
        }

        public override bool PassedLowerLimitCheckOnChannel(int ch, SourceDataType dataType, int dataIndex)
        {
            return true;
        }

        public override bool PassedUpperLimitCheckOnChannel(int ch, SourceDataType dataType, int dataIndex)
        {
            return true;
        }

        public override SequenceResult GetSequenceResult(string errorMessage)
        {
            var measurementResults = new List<MeasurementXyyValues>();

            var dataSets = DataSets;
            // With no data sets the active set is used so a sequence result can still be built.
            if (dataSets.Count == 0)
            {
                dataSets.Add(ActiveDataSetSingle);
            }

            foreach (DataSet ds in dataSets)
            {
                // Each set is built on the export spec's grid.
                MeasurementXyyValues mxyv = GetValues(ds, _dataconfig.GetExportSpec());
                if (mxyv != null)
                {
                    measurementResults.Add(mxyv);
                }
            }

            if (measurementResults.Count == 0)
            {
                // Null when no values were produced.
                return null;
            }

            return new SequenceResult(
                InputIndex,
                ResultID,
                measurementResults.ToArray(),
                ViewType,
                Measurement.SignalPathName,
                Measurement.Name,
                Measurement.ContextRecord.ContextType,
                errorMessage,
                ResultKind.UserPassed.Value);
        }

        public override int GetChannelCountForDataSet(DataSet dataSet)
        {
            // Only sets present in DataSets are looked up; others, or missing appended data, give
            // 0.
            if (DataSets.Contains(dataSet))
            {
                OmDataChannelCollectionList allData = _dataconfig.AppendedData;
                if (allData != null)
                {
                    return allData[dataSet].ChannelCount;
                }
            }
            return 0;
        }

        public override string[] GetChannelNamesForDataSet(DataSet dataSet)
        {
            // Only sets present in DataSets are looked up; others, or missing appended data, give
            // an empty array.
            if (DataSets.Contains(dataSet))
            {
                OmDataChannelCollectionList allData = _dataconfig.AppendedData;
                if (allData != null)
                {
                    return allData[dataSet].ChannelNames;
                }
            }
            return new string[0];
        }

        public override string GetInputChannelName(int ch)
        {
            // Generator level-vs-frequency results use the measured-channel resource string
            // formatted with ch + 1; other results take the input's channel name.
            string defaultChannelName = ViewType == MeasurementResultType.GeneratorLevelVsFrequency
                ? DalleVex.Core.ResourceService.GetString(DalleVex.Core.ResourceString.Global_MeasuredChannelString, ch + 1)
                : OmManager.Instance.GetInputChannelName(InputIndex, ch);

            if (AcquisitionCount == 0)
            {
                return defaultChannelName;
            }

            OmDataChannelCollectionList dataSets = _dataconfig.Data.Value.AsAppendedXY();
            if (dataSets.Count == 0)
            {
                return defaultChannelName;
            }

            // check all acquisitions to determine consensus
            // on whether to use a specific channel name or
            // fall back to using default channel naming

            string matchingChannelName = GetInputChannelNameForAcquisition(ch, dataSets[0].DataSet);

            // A specific name is used only when every acquisition gives the same one; e.g. names
            // A, A, B fall back to the default.
            foreach (OmDataChannelCollection odcc in dataSets.AllData)
            {
                string name = GetInputChannelNameForAcquisition(ch, odcc.DataSet);
                if (string.CompareOrdinal(matchingChannelName, name) != 0)
                {
                    return defaultChannelName;
                }
            }

            return matchingChannelName;
        }

        private string GetInputChannelNameForAcquisition(int ch, DataSet acq)
        {
            OmDataChannelCollectionList odcl = _dataconfig.AppendedData;
            if (odcl != null && odcl.HasDataSet(acq))
            {
                OmDataChannelCollection odc = odcl[acq];
                // Without a stored name at position ch the same default naming as
                // GetInputChannelName is used.
                if (odc != null && odc.ChannelNames != null && odc.ChannelNames.Length > ch)
                {
                    return odc.ChannelNames[ch];
                }
            }
            if (ViewType == MeasurementResultType.GeneratorLevelVsFrequency)
            {
                return DalleVex.Core.ResourceService.GetString(DalleVex.Core.ResourceString.Global_MeasuredChannelString, ch + 1);
            }

            return OmManager.Instance.GetInputChannelName(InputIndex, ch);
        }

        public override bool IncludeReportImage
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Empty here; derived classes add limit details to the report entry.
        /// </summary>
        internal virtual void SerializeReportLimits(ReportSection section, ReportSection.XYGraphResult graphResult)
        {
        }

        public override ReportSection.Result SerializeReportSummary(ReportSection section, ISequenceResult sequenceResult, LimitEvalType limitEval)
        {
            ReportSection.XYGraphResult result = new ReportSection.XYGraphResult(
                ResultID,
                Name,
                ViewType,
                ResultKind.FieldName,
                ResultKind.FieldNameIndex,
                limitEval,
                GetMeasuredTime());

            // Limits are added before the result is placed in the section.
            SerializeReportLimits(section, result);

            section.AddResult(result);

            return result;
        }

        public override string[] GetDataSetNames(bool includeAllDataSets)
        {
            List<string> names = new List<string>();

            if (includeAllDataSets)
            {
                // The All entry comes first when requested, matching the order of AllDataSets.
                names.Add(UserModelResources.AllDataSets);
            }

            names.AddRange(DataSets.Select(d => d.Name));

            return names.ToArray();
        }

        public override List<DataSet> AllDataSets
        {
            get
            {
                // DataSet.All is always first, followed by the current data sets.
                List<DataSet> ds = new List<DataSet> { DataSet.All };
                ds.AddRange(DataSets);
                return ds;
            }
        }

        /// <summary>
        /// Sixteen true flags, used as the channel selection when none is given.
        /// </summary>
        internal static readonly bool[] AllChannelsSelected = Enumerable.Repeat(true, 16).ToArray();

        /// <summary>
        /// Export-spec model for API callers. Reads come from _dataSpec; each edit loads _dataSpec
        /// into the shared ExportXySpecForEditing statevar, applies one change and takes a fresh
        /// spec back.
        /// </summary>
        private class XyDataExportSpecificationModel : MarshalByRefObject, IXyDataExportSpecification
        {
            private ExportXyDataSpec _dataSpec;
            private readonly ICustomKind_ReadOnly<ReferencedValues> _unitRefs;

            public XyDataExportSpecificationModel(ExportXyDataSpec spec, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
            {
                _dataSpec = spec;
                _unitRefs = unitRefs;
            }

            public XyDataExportSpecificationModel(double min, double max, Unit xUnit, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
            {
                _unitRefs = unitRefs;
                // The shared editing statevar is reset to the given range and unit, then the spec
                // is taken from it.
                ExportXyDataSpecKind editSpec = OmManager.Instance.Statebase.ExportXySpecForEditing;
                editSpec.Reset(min, max, xUnit, unitRefs.Value);
                _dataSpec = editSpec.ToObject();
            }

            /// <summary>
            /// apply a change to the spec through the editing statevar
            /// </summary>
            private void EditSpec(Action<ExportXyDataSpecKind> change)
            {
                InvokeServices.DoInvoke(() =>
                {
                    ExportXyDataSpecKind editSpec = OmManager.Instance.Statebase.ExportXySpecForEditing;
                    // SetFrom must come first because the editing statevar is shared; without it
                    // the change would apply to whatever spec was loaded last.
                    editSpec.SetFrom(_dataSpec);
                    change(editSpec);
                    _dataSpec = editSpec.ToObject();
                });
            }

            public XyDataRange RangeType
            {
                get
                {
                    return _dataSpec.RangeType;
                }

                set
                {
                    EditSpec(editSpec => editSpec.RangeType.Value = value);
                }
            }

            public double From
            {
                get
                {
                    // Outside MinToMax the range ends are the first and last sweep points; in
                    // MinToMax they are MinX and MaxX.
                    if (_dataSpec.RangeType != XyDataRange.MinToMax)
                    {
                        return _dataSpec.SweepPoints[0];
                    }

                    return _dataSpec.MinX;
                }

                set
                {
                    EditSpec(editSpec =>
                    {
                        // MinToMax sets From as given; other range types write the sweep start
                        // converted to base units from the spec's X unit.
                        if (_dataSpec.RangeType == XyDataRange.MinToMax)
                        {
                            editSpec.From.Value = value;
                        }
                        else
                        {
                            ((SweepParamsBase)editSpec.SweepParams).From.Value = UnitServices.ConvertToBase(_unitRefs.Value, value, _dataSpec.XUnit);
                        }
                    });
                }
            }

            public double To
            {
                get
                {
                    if (_dataSpec.RangeType != XyDataRange.MinToMax)
                    {
                        return _dataSpec.SweepPoints[_dataSpec.SweepPoints.Length - 1];
                    }

                    return _dataSpec.MaxX;
                }

                set
                {
                    EditSpec(editSpec =>
                    {
                        // Same split as From: MinToMax sets To as given, others convert the sweep
                        // end to base units.
                        if (_dataSpec.RangeType == XyDataRange.MinToMax)
                        {
                            editSpec.To.Value = value;
                        }
                        else
                        {
                            ((SweepParamsBase)editSpec.SweepParams).To.Value = UnitServices.ConvertToBase(_unitRefs.Value, value, _dataSpec.XUnit);
                        }
                    });
                }
            }

            public SweepStepType StepType
            {
                get
                {
                    return _dataSpec.StepType;
                }

                set
                {
                    EditSpec(editSpec => ((SweepParamsBase)editSpec.SweepParams).StepType.Value = value);
                }
            }

            public double[] DataPoints
            {
                get
                {
                    // A copy is returned so callers can't change the spec's points.
                    return (double[])_dataSpec.SweepPoints.Clone();
                }

                set
                {
                    // Values are converted to base units from the spec's X unit before storing.
                    EditSpec(editSpec => ((SweepParamsBase)editSpec.SweepParams).SourceValues.Value = UnitServices.ConvertToBase(_unitRefs.Value, value, _dataSpec.XUnit));
                }
            }

            public int NumberOfDataPoints
            {
                get
                {
                    // Counts sweep points whatever the range type.
                    return _dataSpec.SweepPoints.Length;
                }

                set
                {
                    EditSpec(editSpec => ((SweepParamsBase)editSpec.SweepParams).Points.Value = value);
                }
            }

            public string XUnit
            {
                get
                {
                    return UnitServices.GetUnitString(_dataSpec.XUnit);
                }
            }

            public void SaveToFile(string fileName)
            {
                _dataSpec.SaveToFile(fileName);
            }

            public string SaveToProject(string name, bool replaceIfExists)
            {
                return InvokeServices.DoInvoke(() =>
                {
                    // The spec is written to a temporary file named from name with its extension
                    // checked, added as a blob, and the file is deleted in the finally block.
                    string tempFile = Path.Combine(FilePath.GetApplicationDataPath("Temp"), ExportXyDataSpec.CheckFileExtension(name));

                    try
                    {
                        _dataSpec.SaveToFile(tempFile);
                        // The blob's name is returned on success.
                        return BlobStore.Instance.AddBlobFromFile(tempFile, BlobType.ExportSpec).Name;
                    }
                    catch (BlobHandleExistsException ex)
                    {
                        if (replaceIfExists)
                        {
                            OmManager.Instance.ReplaceBlobs(ex.BlobHandleMatchesByName
                                .Concat(ex.BlobHandleMatchesByContent), tempFile, false);
                            // After replacement the temporary file's name is returned.
                            return Path.GetFileName(tempFile);
                        }

                        if (ex.MatchesByName)
                        {
                            throw ApiExtensions.MakeException(APError.FileExportSpecNameExists);
                        }

                        if (ex.MatchesByContent)
                        {
                            throw ApiExtensions.MakeException(APError.FileExportSpecContentExists);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures other than the blob conflict become SaveExportSpecFailed.
                        throw ApiExtensions.MakeException(APError.SaveExportSpecFailed, ex);
                    }
                    finally
                    {
                        if (File.Exists(tempFile))
                        {
                            File.Delete(tempFile);
                        }
                    }

                    // Reached only when a blob conflict matched neither by name nor by content.
                    return string.Empty;
                });
            }
        }
    }
}
