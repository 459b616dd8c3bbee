/*
 * Wraps one OmDataChannelCollection of x/y channel data together with its result name, unit
 * references and channel names. It exposes that data as arrays, text, point lists, sheet data and
 * spreadsheet exports in units the caller chooses. Most accessors first check for a null
 * collection or an out-of-range channel and return an empty result instead of calling into the
 * collection. Optional upper and lower crossing collections are kept separately and are read only
 * by GetXCrossings. ExportData runs DoExport inside a blocking action and rethrows any failure as
 * an API exception.
 */
using System;
using System.Reflection;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using static DalleVex.Common.InvokeServices;

namespace DalleVex.FenmeVio.UserModel.Data
{
    public class XYValues : MarshalByRefObject
    {
        #region Fields
        /// <summary>
        /// Channel data, which may be null; the public accessors treat null as no data. The field
        /// is protected so that subclasses such as LimitXYValues can read it directly.
        /// </summary>
        protected readonly OmDataChannelCollection data;
        protected readonly string name;
        /// <summary>
        /// Limit crossing data per channel, null when not supplied. It is read only through
        /// GetXCrossings.
        /// </summary>
        private readonly OmDataChannelCollection _upperCrossings;
        private readonly OmDataChannelCollection _lowerCrossings;
        protected readonly IReferencedValues unitReferences;
        /// <summary>
        /// Flat list of names indexed trace by trace within each channel. Entry TraceCount *
        /// channel + trace is the name GetChannelNames picks.
        /// </summary>
        private readonly string[] channelNames;
        #endregion


        #region Constructors
        internal XYValues(OmDataChannelCollection data, string resultName, IReferencedValues unitReferences, string[] channelNames, OmDataChannelCollection upperCrossings = null, OmDataChannelCollection lowerCrossings = null)
        {
            this.data = data;
            name = resultName;
            this.unitReferences = unitReferences;
            this.channelNames = channelNames;
            _upperCrossings = upperCrossings;
            _lowerCrossings = lowerCrossings;
        }
        #endregion

        #region Properties

        public string Name => name;
        public string[] ChannelNames => channelNames;

        public int ChannelCount => DoInvoke(() => data?.ChannelCount ?? 0);

        /// <summary>
        /// Several channel bounds checks below compare against Length, not ChannelCount.
        /// </summary>
        public int Count => DoInvoke(() => data?.Length ?? 0);

        public string XUnit => DoInvoke(() => data != null ? UnitServices.GetUnitString(data.XUnit) : "");

        public string YUnit => DoInvoke(() => data != null ? UnitServices.GetUnitString(data.YUnit) : "");

        #endregion

        #region Public Methods
        public double[,] GetAllValues() =>
            DoInvoke(() => (data == null) ? new double[0, 0] : data.ConvertToMultiDimArray());

        public virtual string[,] GetAllText(string xUnitStr, string yUnitStr) =>
            DoInvoke(() =>
            {
                if (data == null) return new string[0, 0];

                var xunit = UnitServices.GetUnitFromStringExact(xUnitStr, data.XUnit, true);
                var yunit = UnitServices.GetUnitFromStringExact(yUnitStr, data.YUnit, true);
                return data.GetValuesXY(xunit, yunit, false, unitReferences);
            });

        public double[] GetXValues(int channel, string xUnitStr) =>
            DoInvoke(() =>
            {
                // The channel is checked against data.Length. A null or empty unit falls back to
                // the collection's own x unit string.
                if (data == null || channel >= data.Length) return Array.Empty<double>();
                var actualUnitStr = string.IsNullOrEmpty(xUnitStr) ? XUnit : xUnitStr;
                return data.GetXValues(channel, actualUnitStr, unitReferences);
            });

        public double[] GetXValues(int ch) => GetXValues(ch, XUnit);

        public double[] GetXValues(InputChannelIndex ch) => GetXValues((int)ch, XUnit);
        public double[] GetXValues(InputChannelIndex ch, string xUnit) => GetXValues((int)ch, xUnit);

        public string[] GetXText(int channel, string xUnitStr) =>
            DoInvoke(() => (data != null && channel < data.Length) ? data.GetXText(channel, xUnitStr, unitReferences) : Array.Empty<string>());
        public string[] GetXText(int ch) => GetXText(ch, XUnit);
        public string[] GetXText(InputChannelIndex ch) => GetXText((int)ch, XUnit);
        public string[] GetXText(InputChannelIndex ch, string xUnit) => GetXText((int)ch, xUnit);

        /// <summary>
        /// Unlike GetXValues, this passes the unit string on unchanged. The unitless overloads
        /// therefore send string.Empty and leave its handling to the collection.
        /// </summary>
        public double[] GetYValues(int channel, string yUnitStr) =>
            DoInvoke(() => (data != null && channel < data.Length) ? data.GetYValues(channel, yUnitStr, unitReferences) : Array.Empty<double>());

        public double[] GetYValues(InputChannelIndex ch) => GetYValues((int)ch, string.Empty);
        public double[] GetYValues(InputChannelIndex ch, string yUnit) => GetYValues((int)ch, yUnit);
        public double[] GetYValues(int ch) => GetYValues(ch, string.Empty);

        public string[] GetYText(int channel, string yUnitStr) =>
            DoInvoke(() => (data != null && channel < data.Length) ? data.GetYText(channel, yUnitStr, unitReferences) : Array.Empty<string>());
        /// <summary>
        /// The unitless text overloads pass YUnit, unlike the unitless GetYValues overloads, which
        /// pass string.Empty.
        /// </summary>
        public string[] GetYText(int ch) => GetYText(ch, YUnit);
        public string[] GetYText(InputChannelIndex ch) => GetYText((int)ch, YUnit);
        public string[] GetYText(InputChannelIndex ch, string yUnit) => GetYText((int)ch, yUnit);

        /// <summary>
        /// Runs the export as a blocking action and then handles any failure. A
        /// TargetInvocationException is unwrapped once, an APException is rethrown, and any other
        /// exception is wrapped as ExportFailed.
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit) =>
            DoInvoke(() =>
                 {
                     using (var blockingAction = BlockingActionFactory.CreateBlockingAction(
                                  (MeasurementProgressEventHandler reportProgress) =>
                                  {
                                      DoExport(reportProgress, fileName, xUnit, yUnit);
                                  }, true))
                     {
                         blockingAction.Start();
                         if (blockingAction.Exception != null)
                         {
                             Exception e = blockingAction.Exception;
                             if (e is TargetInvocationException)
                             {
                                 e = e.InnerException;
                             }
                             if (e is APException)
                             {
                                 throw e;
                             }
                             throw ApiExtensions.MakeException(APError.ExportFailed, e);
                         }
                     }
                 });
        #endregion
        /// <summary>
        /// Builds one sheet from this object in the requested units, adds it to a new spreadsheet
        /// and writes it to the file. Progress is reported through both steps, and the spreadsheet
        /// is disposed afterwards.
        /// </summary>
        private void DoExport(MeasurementProgressEventHandler progress, string fileName, string xUnit, string yUnit)
        {
            using (var excel = new Core.Services.FakeSpreadsheet())
            {
                var sheet = DataExportHelper.PopulateSheet(name, this, xUnit, yUnit, null,
                    progress);
                excel.Sheets.Add(sheet);
                DataExportHelper.ExportSpreadsheet(excel, fileName, true, false, progress);
            }
        }
        public GraphPoint[] GetPointArray(int ch, string xUnit, string yUnit)
        {
            return data == null || ch >= data.Length ? Array.Empty<GraphPoint>() : data.GetPointArray(ch, xUnit, yUnit, unitReferences);
        }
        public GraphStringPoint[] GetStringPointArray(int ch, string xUnit, string yUnit)
        {
            return data == null || ch >= data.Length ? Array.Empty<GraphStringPoint>() : data.GetStringPointArray(ch, xUnit, yUnit, unitReferences);
        }

        public int MaxDataLength
        {
            get { return data?.MaxDataLength ?? 0; }
        }

        public int TraceCount
        {
            get { return data?.TraceCount ?? 0; }
        }

        public object[,] GetRangeXYObjectValues(int start, int count)
        {
            return data == null ? new object[0, 0] : data.GetRange(start, count);
        }


        /// <summary>
        /// Chooses the upper or lower crossing collection by limit type. Any other LimitType throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public double[] GetXCrossings(int ch, string xUnit, LimitType upper)
        {
            switch (upper)
            {
                case LimitType.Upper:
                    return GetDoubles(ch, xUnit, _upperCrossings, unitReferences);
                case LimitType.Lower:
                    return GetDoubles(ch, xUnit, _lowerCrossings, unitReferences);
                default:
                    throw new ArgumentOutOfRangeException();
            }

        }


        static double[] GetDoubles(int ch, string xUnit, OmDataChannelCollection crossings, IReferencedValues unitReferences)
        {
            // Here the channel is checked against ChannelCount, not Length. A missing collection
            // or channel gives an empty array.
            return crossings != null && crossings.ChannelCount > ch ? crossings.GetXValues(ch, xUnit, unitReferences) : Array.Empty<double>();
        }

        internal object[,] GetSheetData(bool[] selectedChannels, Unit xunit, Unit yunit)
        {
            return data == null ? new object[0, 0] : data.ConvertToMultiDimArray(selectedChannels, xunit, yunit, unitReferences);
        }

        /// <summary>
        /// Resolves the unit strings against the collection's own x and y units, using the same
        /// exact lookup as GetAllText, before building the sheet data.
        /// </summary>
        internal object[,] GetSheetData(bool[] selectedChannels, string xUnit, string yUnit)
        {
            return data == null ? new object[0, 0] : GetSheetData(selectedChannels, UnitServices.GetUnitFromStringExact(xUnit, data.XUnit, true), UnitServices.GetUnitFromStringExact(yUnit, data.YUnit, true));
        }

        /// <summary>
        /// Returns the names of every trace in each selected channel; a null selection or a null
        /// collection returns all names. For example, with TraceCount 2 and selection {false,
        /// true}, entries 2 and 3 are returned.
        /// </summary>
        internal string[] GetChannelNames(bool[] selectedChannels)
        {
            if (selectedChannels == null || data == null)
                return ChannelNames;
            var names = new System.Collections.Generic.List<string>();
            for (int h = 0; h < data.ChannelCount; h++)
            {
                // selectedChannels needs at least ChannelCount entries; a shorter array makes this
                // index throw IndexOutOfRangeException.
                if (selectedChannels[h])
                {
                    for (int c = 0; c < data.TraceCount; c++)
                    {
                        var offset = data.TraceCount * h + c;
                        names.Add(ChannelNames[offset]);
                    }
                }
            }
            return names.ToArray();
        }

        /// <summary>
        /// Returns the collection reference itself. MeasurementXyyValues passes it to the export
        /// sheet builder.
        /// </summary>
        public OmDataChannelCollection GetData()
        {
            return data;
        }
    }
}
