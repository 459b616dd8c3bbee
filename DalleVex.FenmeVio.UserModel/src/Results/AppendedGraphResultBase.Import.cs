/*
 * Brings XY data into this result from either an in-memory import object or a file. Both paths
 * check CanImportData, build a dictionary keyed by result ID that pairs a channel collection with
 * notes, and pass it to the measurement's context record through ImportResults. The file path
 * reads through DataImport, requires exactly one data set, and checks that its X and Y units share
 * a family with the target graph's display axes. ImportData(fileName, axis) picks this result's ID
 * or its secondary result's ID before calling the file path.
 */
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public partial class AppendedGraphResultBase
    {
        public IXYImportData CreateImportDataObject(string xUnit, string yUnit)
        {
            return InvokeServices.DoInvoke(() =>
            {
                // The import object records the result type and the requested units alongside the
                // current X and left-axis display units; ImportData later checks its result type
                // against ViewType.
                return new XYImportData(ViewType, xUnit, XAxisModel.DisplayUnit, yUnit, LeftAxisModel.DisplayUnit);
            });
        }

        public void ImportData(IXYImportData importData)
        {
            InvokeServices.DoInvoke(() =>
            {
                if (!CanImportData)
                    throw ApiExtensions.MakeException(APError.DataNotExportable);

                // Only the concrete XYImportData type is accepted; any other implementation, or
                // null, ends in InvalidArgument.
                var xYImportData = importData as XYImportData;
                if (xYImportData != null)
                {
                    if (xYImportData.ResultType != ViewType)
                        throw ApiExtensions.MakeException(APError.ImportResultTypesDoNotMatch);

                    // An import object with zero channels is treated as corrupted before anything
                    // is written.
                    if (xYImportData.ChannelCount == 0)
                        throw ApiExtensions.MakeException(APError.ImportDataCorrupted);

                    var data = new Dictionary<long, System.Tuple<DalleVex.Om.Common.OmDataChannelCollection, string>>();
                    // In-memory imports carry empty notes; only the file path passes notes
                    // through.
                    data[ResultID] = new System.Tuple<DalleVex.Om.Common.OmDataChannelCollection, string>(
                        xYImportData.GetData(), string.Empty);

                    Measurement.ContextRecord.ImportResults(data);
                }
                else
                {
                    throw ApiExtensions.MakeException(APError.InvalidArgument);
                }
            });
        }

        internal override void ImportData(string fileName, MeasurementProgressEventHandler progress, long resultId, string notes=null)
        {
            if (!CanImportData)
                throw ApiExtensions.MakeException(APError.DataNotExportable);

            // The first callback passed is a no-op; only the caller's progress handler is
            // forwarded.
            var imported = DataImport.ImportData(fileName, _ => { }, progress).ToList();

            // A file holding more than one data set is rejected as a whole rather than importing
            // just one of them.
            if (imported.Count > 1)
            {
                throw ApiExtensions.MakeException(APError.ImportedFileHasInvalidDataType);
            }

            if (imported.Count == 0)
            {
                throw ApiExtensions.MakeException(APError.NoValidDataToImport);
            }

            var dataSet = imported[0];
            // A non-empty notes argument replaces the notes read from the file; null or empty
            // keeps them.
            dataSet.Notes = string.IsNullOrEmpty(notes) ? dataSet.Notes : notes;

            // Any resultId other than this result's own is taken to mean the secondary result, so
            // SecondaryResult must be set on that path.
            ResultKindBase mycontext = resultId == _dataconfig.ResultID
                ? ResultKind
                : SecondaryResult.ResultKind;

            // verify the unit families = exception if not
            if (mycontext != null)
            {
                // Units only have to share a family, not match exactly; a mismatch aborts before
                // anything is imported.
                if (!UnitServices.IsInSameFamily(mycontext.Graph.XAxis.DisplayUnit.Value, dataSet.XUnit) ||
                    !UnitServices.IsInSameFamily(mycontext.Graph.DataAxis.DisplayUnit.Value, dataSet.YUnit))
                {
                    throw ApiExtensions.MakeException(APError.ImportDataUseNeededUnits);
                }

                var data = new Dictionary<long, System.Tuple<DalleVex.Om.Common.OmDataChannelCollection, string>>();
                // GetDataCollection converts the data set into the graph's current X and data-axis
                // display units, so stored data follow the display units.
                data[resultId] = new System.Tuple<DalleVex.Om.Common.OmDataChannelCollection, string>(
                    dataSet.GetDataCollection(mycontext.Graph.XAxis.DisplayUnit.Value, mycontext.Graph.DataAxis.DisplayUnit.Value),
                    dataSet.Notes);

                Measurement.ContextRecord.ImportResults(data);
            }
        }

        public void ImportData(string fileName, VerticalAxis axis = VerticalAxis.Left)
        {
            InvokeServices.DoInvoke(() =>
            {
                // Right selects the secondary result's ID, which the internal overload then maps
                // to SecondaryResult.ResultKind.
                if (axis == VerticalAxis.Right )
                {
                    if (SecondaryResult == null)
                    {
                        throw ApiExtensions.MakeException(APError.DataNotExportable);
                    }

                    ImportData(fileName, null, SecondaryResult.ResultID);
                }
                else
                {
                    ImportData(fileName, null, ResultID);
                }
            });
        }
    }
}
