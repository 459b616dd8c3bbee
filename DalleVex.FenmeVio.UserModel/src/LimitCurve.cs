/*
 * Reads limit offset curves from imported files or stored blobs and combines them with
 * multi-channel measurement data. GetBlobData writes a blob to a temporary file and hands it to
 * ParseOffsetFile, which imports the file, checks it through ValidateImport, sorts the points by x
 * and works out log scaling. ApplyCurve feeds that parsed curve into the offset routine for
 * selected channels only. MergeDataAndCurve merges an already parsed curve into every channel.
 * Both return a new collection that keeps the input's names, units and metadata, while the point
 * arithmetic lives in Processing.Measurements.AnsiS322Limits.OffsetLimits.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.Om.Common;
using System;
using System.Linq;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// Represents a limit curve
    /// </summary>
    public class LimitCurve
    {
        public static OmDataChannelCollection ApplyCurve(OmDataChannelCollection data, 
            DalleVex.Core.BlobHandle handle, bool invertLimit, bool invertOffset, bool[] channels,
            DalleVex.Core.Unit xUnit, DalleVex.Core.Unit yUnit, DalleVex.Core.IReferencedValues unitRefs,
            bool xAxisLog, bool yAxisLog)
        {
            if (data == null)
            {
                return null;
            }

            // A null handle yields null curve data; in that case the null arrays and default units
            // set below are what reach ApplyOffsetCurve.
            var curveData = GetBlobData(handle, xUnit, unitRefs);
            DalleVex.Core.TelviRixDoubleArray xValues = null;
            DalleVex.Core.TelviRixDoubleArray yValues = null;
            Core.Unit xlUnit = default(Core.Unit), ylUnit = default(Core.Unit);
            bool isXLog = false, isYLog = false;

            if (curveData != null)
            {
                xValues = curveData.XValues;
                yValues = curveData.YValues;
                xlUnit = curveData.XUnit;
                ylUnit = curveData.YUnit;
                isXLog = curveData.IsXLog;
                isYLog = curveData.IsYLog;
            }

            var dataSets = data.GetData();
            var results = new OmDataArray[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                // Channels beyond the end of the flag array count as unselected. For example, with
                // three data channels and channels = {true, false}, only channel 0 is offset, and
                // channels 1 and 2 reuse their original arrays.
                if (i < channels.Length && channels[i])
                {
                    var applied = Processing.Measurements.AnsiS322Limits.OffsetLimits.ApplyOffsetCurve(
                        dataSets[i].XValues, dataSets[i].YValues, data.XUnit, data.YUnit,
                        xValues, yValues, xlUnit, ylUnit,
                        isXLog, isYLog, invertLimit, invertOffset,
                        xUnit, yUnit, unitRefs, xAxisLog, yAxisLog);

                    results[i] = new OmDataArray(applied.Item1, applied.Item2);
                }
                else
                {
                    results[i] = dataSets[i];
                }
            }

            return new OmDataChannelCollection(data.ChannelNames, results, data.XUnit, data.YUnit, data.EndTime, data.LowFreqMark, data.DataType);
        }

        /// <summary>
        /// Import callback that accepts only exactly one data set with at least two points and
        /// distinct x values. Zero sets throw ValueOutsideProgrammerLimits, several throw
        /// NonConcreteParameter, one point throws TooFewParameters and repeated x values throw
        /// MissingParameters. GenEqSettingsKind.CheckXValues then checks the sorted x values
        /// against the unit references.
        /// </summary>
        private static void ValidateImport(System.Collections.Generic.IEnumerable<ImportDataResult> importResult, DalleVex.Core.IReferencedValues unitRefs, Core.Unit xUnit)
        {
            if (importResult.Count() == 0)
            {
                throw ApiExtensions.MakeException(APError.ValueOutsideProgrammerLimits);
            }

            if (importResult.Count() > 1)
            {
                throw ApiExtensions.MakeException(APError.NonConcreteParameter);
            }

            var first = importResult.FirstOrDefault();
            if (first == null)
            {
                throw ApiExtensions.MakeException(APError.ValueOutsideProgrammerLimits);
            }

            // Despite its name, xlUnit is parsed from the y unit string with Core.Unit.None as the
            // second argument, while the x unit string gets the caller's xUnit in that position.
            var xlUnit = Core.UnitServices.GetUnitFromStringExact(first.YUnit, Core.Unit.None, true);
            var xxUnit = Core.UnitServices.GetUnitFromStringExact(first.XUnit, xUnit, true);

            var otherData = first.GetDataCollection(xxUnit, xlUnit);
            if (otherData.Length == 0)
            {
                throw ApiExtensions.MakeException(APError.ValueOutsideProgrammerLimits);
            }

            if (otherData[0].XValues.Length < 2)
            {
                throw ApiExtensions.MakeException(APError.TooFewParameters);
            }

            var asc = OmDataArray.SortAscending(otherData[0]);
            if (!asc.AreAllXValuesUnique)
            {
                throw ApiExtensions.MakeException(APError.MissingParameters);
            }

            GenEqSettingsKind.CheckXValues(asc.XValues, unitRefs, xxUnit);
        }

        public static ChannelData ParseOffsetFile(string fileName, DalleVex.Core.Unit xUnit, Core.IReferencedValues unitRefs, bool invert)
        {
            // ValidateImport is passed to DataImport.ImportData as a callback, and the returned
            // results then go through the same sequence of checks and errors before use.
            var results = DataImport.ImportData(fileName, ix => ValidateImport(ix, unitRefs, xUnit)).ToArray();

            if (results.Length == 0)
                throw ApiExtensions.MakeException(APError.ValueOutsideProgrammerLimits);

            if (results.Length > 1)
                throw ApiExtensions.MakeException(APError.NonConcreteParameter);

            var r0 = results[0];

            Core.Unit lUnit = Core.UnitServices.GetUnitFromStringExact(r0.YUnit, Core.Unit.None, true);
            Core.Unit xxUnit = Core.UnitServices.GetUnitFromStringExact(r0.XUnit, xUnit, true);
            var curveData = r0.GetDataCollection(xxUnit, lUnit);

            if (curveData.Length == 0)
                throw ApiExtensions.MakeException(APError.ValueOutsideProgrammerLimits);

            if(curveData[0].XValues.Length < 2)
                throw ApiExtensions.MakeException(APError.TooFewParameters);

            // The returned ChannelData holds the points sorted by ascending x, not in file order.
            var asc = OmDataArray.SortAscending(curveData[0]);
            if (!asc.AreAllXValuesUnique)
                throw ApiExtensions.MakeException(APError.MissingParameters);

            GenEqSettingsKind.CheckXValues(asc.XValues, unitRefs, xxUnit);

            bool xlog, ylog;
            // A log flag stored in the file wins. Otherwise log scaling is chosen when the unit
            // allows it and the smallest value is above zero. For example, x values from 20 to
            // 20000 in a unit that allows log give xlog true, but a curve starting at 0 gives
            // false.
            if (r0.IsXLog.HasValue)
                xlog = r0.IsXLog.Value;
            else
                xlog = Core.UnitServices.LogScalingAllowed(xxUnit) && asc.MinMaxX.Min > 0.0;

            if (r0.IsYLog.HasValue)
                ylog = r0.IsYLog.Value;
            else
                ylog = Core.UnitServices.LogScalingAllowed(lUnit) && asc.MinMaxY.Min > 0.0;

            return new ChannelData(asc.XValues, asc.YValues, xxUnit, lUnit, xlog, ylog);
        }

        public static ChannelData GetBlobData(DalleVex.Core.BlobHandle blob, Core.Unit xUnit, Core.IReferencedValues unitRefs)
        {
            if (blob == null)
            {
                return null;
            }

            ChannelData curveData;
            var extension = System.IO.Path.GetExtension(blob.Name);
            if(string.IsNullOrEmpty(extension))
            {
                // A blob name without an extension falls back to csv for BlobType.Csv and to xls
                // for every other blob type.
                extension = blob.Type == DalleVex.Core.BlobType.Csv ? "csv" : "xls";
            }
            var fname = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "LimitCurve." + extension);
            // The finally block deletes the temporary file whether parsing succeeds or throws, so
            // a rejected curve file does not stay on disk.
            try
            {
                DalleVex.Core.BlobStore.Instance.SaveBlobToFile(blob, fname);
                curveData = ParseOffsetFile(fname, xUnit, unitRefs, false);
            }
            finally
            {
                if (System.IO.File.Exists(fname))
                {
                    System.IO.File.Delete(fname);
                }
            }

            return curveData;
        }

        public static OmDataChannelCollection MergeDataAndCurve(OmDataChannelCollection data, ChannelData offsetcurve, bool[] channels, Core.IReferencedValues unitRefs, bool dataXAxisLog, bool dataYAxisLog)
        {
            // A null or empty curve returns the input collection itself, not a copy. These checks
            // run before the null-data check, so null data with no curve also comes back as null.
            if (offsetcurve == null)
            {
                return data;
            }

            if (offsetcurve.Length == 0)
            {
                return data;
            }

            if (data == null)
            {
                return null;
            }

            var dataSets = data.GetData();
            var results = new OmDataArray[dataSets.Length];
            for (int i = 0; i < dataSets.Length; i++)
            {
                // Unlike ApplyCurve, every channel is merged with the curve here, and the curve's
                // own units and log flags are passed alongside the data axes' log flags.
                var res = Processing.Measurements.AnsiS322Limits.OffsetLimits.MergeDataAndCurve(
                    dataSets[i].XValues, dataSets[i].YValues,
                    data.XUnit, data.YUnit,
                    offsetcurve.XValues, offsetcurve.YValues,
                    offsetcurve.XUnit, offsetcurve.YUnit,
                    offsetcurve.IsXLog, offsetcurve.IsYLog,
                    unitRefs, dataXAxisLog, dataYAxisLog);

                results[i] = new OmDataArray(res.Item1, res.Item2);
            }

            return new OmDataChannelCollection(data.ChannelNames, results, data.XUnit, data.YUnit, data.EndTime, data.LowFreqMark, data.DataType);
        }

        /// <summary>
        /// The equality tolerance is whatever OffsetLimits.AboutEqual applies; this wrapper only
        /// exposes it inside the assembly.
        /// </summary>
        internal static bool AboutEqual(double d1, double d2)
        {
            return Processing.Measurements.AnsiS322Limits.OffsetLimits.AboutEqual(d1, d2);
        }
    }
}
