/*
 * Wraps one measurement result for an import/export view and exposes its naming, data sets, limit
 * checks and export-point settings as bindable properties. Most members forward to the wrapped
 * ResultBase. Members that touch the export data specification act only when the result's kind is
 * a DataResultConfigKind, and otherwise return defaults or do nothing. Setting SelectedSpec writes
 * either a blob handle or a matched number-of-points choice into that kind, then raises change
 * notifications for the properties that depend on it. LoadSpecFromFile fills the spec handle and
 * then calls RestoreSelection, which pushes the stored choice back through SelectedSpec so bound
 * views refresh.
 */
namespace DalleVex.FenmeVio.UserModel.Results
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.CompilerServices;

    using DalleVex.API;
    using DalleVex.FenmeVio.UserModel.Properties;
    using DalleVex.Core;
    using static DalleVex.Core.Services.FakeSpreadsheet;
    using DalleVex.Om;
    using DalleVex.Om.Common;
    using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
    using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
    using DalleVex.Om.StatebaseServices;


    public class ImportExportResult : INotifyPropertyChanged
    {
        /// <summary>
        /// The wrapped result. The name-only constructor leaves it null, and only members that
        /// check for null (Name, ResultGuid, Result and the DataResultConfigKind checks) cope with
        /// that.
        /// </summary>
        private readonly ResultBase _result;
        private readonly string _name;
        /// <summary>
        /// The result that supplies the display name: the result itself, or its primary when the
        /// wrapped result is secondary.
        /// </summary>
        private readonly ResultBase _primary;
        private IEnumerable<BlobHandle> _specHandles;
        /// <summary>
        /// Fallback data set used when the result does not let the user pick data sets.
        /// </summary>
        private DataSet _lastMeasured;

        public ImportExportResult(string name)
        {
            this._name = name;
        }

        public ImportExportResult(ResultBase result, DataSet lastMeasured)
        {
            this._result = result;
            // A null argument is replaced with a measured data set so that GetDataSets and
            // HasDataSet can read _lastMeasured without null checks.
            this._lastMeasured = lastMeasured ?? new DataSet(DataType.Measured, 0);
            // Secondary results take their base name from their primary, so both halves of a pair
            // share one ResultName.
            this._primary = this._result.IsSecondary ? this._result.GetPrimary() : this._result;
            this._name = this._primary.Name;
        }

        public int PointCount
        {
            get
            {
                if (this.Result is DataResultConfigKind result)
                    return result.DataSpecPointCount.Value;
                else
                    return 0;
            }

            // The change notification is raised even when the kind is not a DataResultConfigKind
            // and nothing was written.
            set
            {
                if (this.Result is DataResultConfigKind result)
                    result.DataSpecPointCount.Value = value;
                this.OnPropertyChanged(nameof(this.PointCount));
            }
        }

        public bool PointCountActive
        {
            get
            {
                // True only when a config kind has no export spec handle chosen and its
                // point-count setting is active; choosing a spec file turns it off.
                return this.Result is DataResultConfigKind result
                    && result.ExportSpecHandle.Value is null
                    && result.DataSpecPointCount.IsActive();
            }
        }

        public string Name
        {
            get
            {
                // For a secondary result the name combines the primary's name with the secondary's
                // data name, for example primary "A" and data name "B" give "A - B".
                if (this._result != null && this._result.IsSecondary)
                {
                    return $"{this._primary.Name} - {this._result.DataName}";
                }

                // A primary that has a secondary also gets its data name appended, so the two
                // entries stay distinct. Otherwise the stored name is used, which is the only path
                // taken by the name-only constructor.
                return this._primary != null && this._primary.SecondaryResult != null ? $"{this._primary.Name} - {this._primary.DataName}" : this._name;
            }
        }

        public string ResultName
        {
            get
            {
                return this._name;
            }
        }

        public string ValueColumnName
        {
            get
            {
                return this._result.ResultType == MeasurementResultType.ThieleSmall ? UserModelResources.ColumnHeader_Driver : UserModelResources.ColumnHeader_Channel;
            }
        }

        public string AxisName
        {
            get { return this._result.DataName; }
        }

        public ICustomKind_ReadOnly<ReferencedValues> UnitReferences
        {
            get { return this._result.SetupContext.UnitReferences; }
        }

        public bool CanExportData
        {
            get
            {
                return this._result.CanExportData;
            }
        }

        public int AcquisitionCount
        {
            get
            {
                return this._result.AcquisitionCount;
            }
        }

        public bool HasNumberOfGraphPoints
        {
            get
            {
                return this._result.HasNumberOfGraphPoints;
            }
        }

        public bool IsValid
        {
            get
            {
                return this._result.IsValid;
            }
        }

        public bool CanImportData
        {
            get
            {
                return this._result.CanImportData;
            }
        }

        public bool IncludeSummarySheetInDataExport
        {
            get
            {
                return this._result.IncludeSummarySheetInDataExport;
            }
        }

        public string FullName
        {
            get
            {
                // Prefixes the owning measurement's full name and a dot, for example measurement
                // "M" and name "A" give "M.A".
                return this._result.Measurement == null ? this.Name : this._result.Measurement.FullName + "." + this.Name;
            }
        }

        public bool IsLowerLimitEnabled
        {
            get
            {
                return this._result.IsLowerLimitEnabled;
            }
        }

        public bool IsUpperLimitEnabled
        {
            get
            {
                return this._result.IsUpperLimitEnabled;
            }
        }

        public MeasurementResultType ViewType
        {
            get
            {
                return this._result.ViewType;
            }
        }

        public long ResultId
        {
            get
            {
                return this._result.ResultID;
            }
        }

        public Guid ResultGuid
        {
            // Falls back to Guid.Empty when there is no wrapped result.
            get { return this._result?.ResultKind.ResultGuid ?? Guid.Empty; }
        }

        public ResultKindBase Result
        {
            get { return this._result?.ResultKind; }
        }

        public bool CanSelectDataSet
        {
            get { return this._result.ResultKind.CanSelectDataSet; }
        }

        public override string ToString()
        {
            return this.Name;
        }

        public IEnumerable<string> GetDataSetNames(bool includeAll)
        {
            return this._result.GetDataSetNames(includeAll);
        }

        public IEnumerable<DataSet> GetDataSets(bool includeAll)
        {
            // When includeAll is true, DataSet.All is always the first entry.
            var dataSets = new List<DataSet>();
            if (includeAll)
                dataSets.Add(DataSet.All);

            // Without data-set selection exactly one data set follows. It is the last measured set
            // if the result holds it or has no data sets at all, otherwise the result's first data
            // set. Example: includeAll true, data sets [X, Y], last measured not held, gives [All,
            // X].
            if (!this.CanSelectDataSet)
            {
                if (this._result.HasDataSet(this._lastMeasured) || this._result.DataSets.Count == 0)
                    dataSets.Add(this._lastMeasured);
                else
                    dataSets.Add(this._result.DataSets[0]);
            }
            else
            {
                dataSets.AddRange(this._result.DataSets);
            }

            return dataSets;
        }

        public bool HasDataSet(DataSet dataSet)
        {
            if (!this.CanSelectDataSet)
            {
                // In the non-selectable case the result must report DataSet.All before any other
                // test applies.
                if (!this._result.HasDataSet(DataSet.All)) return false;
                if (dataSet.IsAll) return true;
                // A result that holds DataSet.Default accepts any requested data set.
                if (this._result.HasDataSet(DataSet.Default)) return true;
                // Custom-data results accept any data set whose type is custom data.
                if (this._result.IsCustomData && dataSet.DataType == DataType.CustomData) return true;
                return dataSet.Equals(this._lastMeasured);
            }
            else
            {
                return this._result.HasDataSet(dataSet);
            }
        }

        public bool HasDataSet(string dataSetName)
        {
            if (!this.CanSelectDataSet)
            {
                if (!this._result.HasDataSet(DataSet.All)) return false;
                // Ordinal, case-sensitive comparison. Unlike the DataSet overload, this path has
                // no Default or custom-data checks: only the All name and the last measured name
                // match.
                if (string.Compare(DataSet.All.Name, dataSetName, StringComparison.Ordinal) == 0) return true;
                if (string.Compare(dataSetName, this._lastMeasured.Name, StringComparison.Ordinal) == 0) return true;
                return false;
            }
            else
            {
                return this._result.HasDataSet(dataSetName);
            }
        }

        public int GetDataSetIndex(string dataSetName)
        {
            return this._result.GetDataSetIndex(dataSetName);
        }

        public SheetView GetExportDataSheet(DataSet dataset, bool[] selectedChannels, MeasurementProgressEventHandler progress)
        {
            return this._result.GetExportDataSheet(dataset, selectedChannels, progress);
        }

        public int GetChannelCountForDataSet(DataSet dataset)
        {
            return this._result.GetChannelCountForDataSet(dataset);
        }

        public string[] GetChannelNamesForDataSet(DataSet dataset)
        {
            return this._result.GetChannelNamesForDataSet(dataset);
        }
        
        public bool PassedLowerLimitCheckOnChannel(int ch)
        {
            return this._result.PassedLowerLimitCheckOnChannel(ch);
        }

        public bool PassedUpperLimitCheckOnChannel(int ch)
        {
            return this._result.PassedUpperLimitCheckOnChannel(ch);
        }

        public bool PassedLowerLimitCheckOnChannel(int ch, SourceDataType datatype, int acq)
        {
            return this._result.PassedLowerLimitCheckOnChannel(ch, datatype, acq);
        }

        public bool PassedUpperLimitCheckOnChannel(int ch, SourceDataType datatype, int acq)
        {
            return this._result.PassedUpperLimitCheckOnChannel(ch, datatype, acq);
        }

        public Unit AxisUnit(AxisType axisType)
        {
            // Only the three listed axis types map to a display unit; any other value throws
            // ArgumentOutOfRangeException.
            switch (axisType)
            {
                case AxisType.XAxis:
                    return this._result.XAxisModel.DisplayUnit;

                case AxisType.LeftYAxis:
                    return this._result.LeftAxisModel.DisplayUnit;

                case AxisType.RightYAxis:
                    return this._result.RightAxisModel.DisplayUnit;

                default:
                    throw new ArgumentOutOfRangeException(nameof(axisType));
            }
        }

        public void ImportData(string fileName, string notes, MeasurementProgressEventHandler progress)
        {
            // Checks import availability before calling the result, so an unavailable owner raises
            // the APError exception rather than reaching ImportData.
            if (!this._result.CanImportData)
                throw APError.CommandImportOwnerNotAvailbale.MakeException();

            // The result receives its own ResultID as the target of the import.
            this._result.ImportData(fileName, progress, this.ResultId, notes);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the property name when a setter calls this with no argument,
        /// as SpecHandles and Checked do.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public string AllPoints
        {
            // This display text is what SelectedSpec returns for non-config kinds, and the setter
            // matches incoming strings against texts built the same way.
            get { return ResourceService.GetStringWithModifier(NumberOfGraphPoints.AllDataPoints, "_LongName"); }
        }

        public string NumberOfPoints
        {
            get { return ResourceService.GetStringWithModifier(NumberOfGraphPoints.DataPointsToBeExported, "_LongName"); }
        }

        public string CreateNew
        {
            get { return UserModelResources.CreateNew; }
        }

        public string Browse
        {
            get { return UserModelResources.BrowseForFile; }
        } 

        public object SelectedSpec
        {
            // The getter returns either a BlobHandle when a spec file is chosen or the long
            // display text of the number-of-points setting, so callers must handle both types.
            get
            {
                if (!(this.Result is DataResultConfigKind result))
                    return this.AllPoints;
                if (result.ExportSpecHandle.Value is BlobHandle h)
                    return h;
                return ResourceService.GetStringWithModifier(result.DataSpecNumberOfPoints.Value, "_LongName");
            }

            set
            {
                if (!(this.Result is DataResultConfigKind result))
                    return;
                if (value is BlobHandle h)
                {
                    result.ExportSpecHandle.Value = h;
                }
                else
                {
                    // A null value becomes an empty string.
                    var str = value?.ToString() ?? string.Empty;
                    // Each NumberOfGraphPoints value is tried until one's long display text equals
                    // the incoming string. With no match nothing is written, but the notifications
                    // below are still raised.
                    foreach (NumberOfGraphPoints counts in Enum.GetValues(typeof(NumberOfGraphPoints)))
                    {
                        if (ResourceService.GetStringWithModifier(counts, "_LongName") == str)
                        {
                            result.SetDataSpecNumberOfPoints(counts);
                            break;
                        }
                    }
                }
                // Dependent properties are notified because PointCountActive and CanEdit both read
                // the spec handle that may have changed.
                this.OnPropertyChanged(nameof(this.SelectedSpec));
                this.OnPropertyChanged(nameof(this.PointCountActive));
                this.OnPropertyChanged(nameof(this.CanEdit));
            }
        }

        public void OnSelectedSpecChanged() => this.OnPropertyChanged(nameof(this.SelectedSpec));

        public void LoadSpecFromFile(string fileName)
        {
            if (this.Result is DataResultConfigKind result)
            {
                // The spec is loaded into the result's handle using the graph's X-axis display
                // unit and this result's unit references.
                AppendedGraphResultBase.LoadExportSpecification(result.ExportSpecHandle, result.Graph.XAxis.DisplayUnit.Value, fileName, false, this.UnitReferences);
                // Re-reads the stored state so bound views show the newly loaded spec.
                this.RestoreSelection();
            }
        }

        public void RestoreSelection()
        {
            if (!(this.Result is DataResultConfigKind result))
                return;
            // A chosen spec handle takes priority. Only when it is null does the stored
            // number-of-points choice, as display text, become the selection.
            object selectedSpec = result.ExportSpecHandle.Value;
            if (selectedSpec is null)
                selectedSpec = ResourceService.GetStringWithModifier(result.DataSpecNumberOfPoints.Value, "_LongName");
            // Assigning through the setter writes back the value just read and raises its change
            // notifications.
            this.SelectedSpec = selectedSpec;

        }

        public ExportXyDataSpec DataSpec
        {
            // The 'as' cast yields null whenever the selection is a display string rather than a
            // handle.
            get { return ExportXyDataSpec.FromBlobHandle(this.SelectedSpec as BlobHandle); }
            private set
            {
                if (!(this.Result is DataResultConfigKind result))
                    return;
                // Writes both the entire-range choice and the point count in one call.
                result.SetDataSpecNumberOfPoints(value.NumPointsEntireRange, value.NumPointsCount);
            }
        }

        /// <summary>
        /// One shared empty array, so SpecHandles never returns null even before it is set.
        /// </summary>
        private static readonly BlobHandle[] NoHandles = new BlobHandle[0];

        public IEnumerable<BlobHandle> SpecHandles
        {
            get { return _specHandles ?? NoHandles; }
            set { _specHandles = value; OnPropertyChanged(); }
        }

        public bool CanEdit
        {
            // Editing is offered only when a spec file handle is chosen.
            get { return this.Result is DataResultConfigKind result && result.ExportSpecHandle.Value != null; }
        }

        public bool CanSelectDataSpec
        {
            get { return this.Result is DataResultConfigKind; }
        }

        /// <summary>
        /// Results start checked.
        /// </summary>
        private bool _checked = true;
        public bool Checked { get => this._checked; set { this._checked = value; OnPropertyChanged(); } }
        public bool CanSelectChannels => this.Result.CanSelectChannels;

        public (NumberOfGraphPoints graphPoints, int pointCount) SetDataSpecPoints(NumberOfGraphPoints graphPoints, int pointCount)
        {
            // The old values are read through DataSpec before anything is written, so the returned
            // tuple holds the previous settings for a caller that needs to restore them.
            var oldPoints = this.DataSpec.NumPointsEntireRange;
            var oldCount = this.DataSpec.NumPointsCount;
            // For non-config kinds nothing is written, but the old values are still returned.
            if (this.Result is DataResultConfigKind result)
                result.SetDataSpecNumberOfPoints(graphPoints, pointCount);
            return (oldPoints, oldCount);
        }

        public void CachDataSpec(List<StatebaseChange> changes)
        {
            // Forwards the change list only for config kinds; for other kinds the list is left
            // untouched.
            if (this.Result is DataResultConfigKind result)
                result.CacheDataSpec(changes);
        }

        public void AddDataSpecChanges(List<StatebaseChange> changes, NumberOfGraphPoints graphPoints, int pointCount)
        {
            // Appends changes for the given points and count only for config kinds; for other
            // kinds this does nothing.
            if (this.Result is DataResultConfigKind result)
                result.AddDataSpecChanges(changes, graphPoints, pointCount);
        }
    }
}
