using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Processing.Vector;

namespace DalleVex.Om.Common
{
    /// <summary>
    /// The XY data of one acquisition: an array per trace, stored channel-major (each channel owns
    /// <see cref="TraceCount"/> consecutive arrays), all in one x unit and one y unit.
    /// <para>
    /// With <see cref="CachedToDisk"/> set the arrays are kept in a temporary file instead of in
    /// memory and read back when they are asked for.
    /// </para>
    /// </summary>
    public sealed class OmDataChannelCollection : Data
    {
        public const string ElementName = "OmDataChannelCollection";

        private OmDataArray[] _data;
        private string _cacheFile;
        private WeakReference<OmDataArray[]> _cached;
        private readonly int _length;
        private readonly int _maxDataLength;

        public OmDataChannelCollection(string[] channelNames, int traceCount, OmDataArray[] data, Unit xUnit, Unit yUnit,
            DataType dataType, DateTime endTime, double lowFreqMark = double.NaN, bool cachedToDisk = false)
        {
            if (data == null)
                throw new ArgumentNullException(nameof(data));
            if (traceCount < 1)
                throw new ArgumentOutOfRangeException(nameof(traceCount), traceCount, "A channel has at least one trace.");
            ChannelNames = channelNames;
            TraceCount = traceCount;
            _data = data.Select(d => d ?? new OmDataArray()).ToArray();
            _length = _data.Length;
            _maxDataLength = _data.Length == 0 ? 0 : _data.Max(d => d.Length);
            XUnit = xUnit;
            YUnit = yUnit;
            DataType = dataType;
            EndTime = endTime;
            LowFreqMark = lowFreqMark;
            CachedToDisk = cachedToDisk;
            ChannelTimeoutData = new TimeoutData[_length];
        }

        /// <summary>One trace per channel.</summary>
        public OmDataChannelCollection(string[] channelNames, OmDataArray[] data, Unit xUnit, Unit yUnit, DateTime endTime, double lowFreqMark, DataType dataType)
            : this(channelNames, 1, data, xUnit, yUnit, dataType, endTime, lowFreqMark)
        {
        }

        /// <summary>The same acquisition as <paramref name="source"/> (names, traces, type, time, data set, timeouts), with other data and units.</summary>
        public OmDataChannelCollection(OmDataChannelCollection source, OmDataArray[] data, Unit xUnit, Unit yUnit)
            : this(source.ChannelNames, source.TraceCount, data, xUnit, yUnit, source.DataType, source.EndTime, source.LowFreqMark)
        {
            DataIndex = source.DataIndex;
            ChannelTimeoutData = source.ChannelTimeoutData;
            ChannelWarnings = source.ChannelWarnings;
        }

        public override DatumType DatumType
        {
            get { return DatumType.Om; }
        }

        public override OmDataChannelCollection AsXY()
        {
            return this;
        }

        public string[] ChannelNames { get; }

        public int TraceCount { get; }

        /// <summary>The number of arrays: channels times traces.</summary>
        public int Length
        {
            get { return _length; }
        }

        public override int ChannelCount
        {
            get { return _length / TraceCount; }
        }

        /// <summary>The point count of the longest array.</summary>
        public int MaxDataLength
        {
            get { return _maxDataLength; }
        }

        public Unit XUnit { get; }

        public Unit YUnit { get; }

        public DataType DataType { get; }

        /// <summary>When the acquisition ended.</summary>
        public DateTime EndTime { get; }

        /// <summary>The lowest frequency the measurement resolves, NaN when it has none.</summary>
        public double LowFreqMark { get; }

        /// <summary>The acquisition number among the sets of the result.</summary>
        public int DataIndex { get; set; }

        public DataSet DataSet
        {
            get { return new DataSet(DataType, DataIndex); }
        }

        /// <summary>The timeouts of each array, in the arrays' order (one entry an array, null where it had none).</summary>
        public TimeoutData[] ChannelTimeoutData { get; set; }

        public ChannelWarnings ChannelWarnings { get; set; } = ChannelWarnings.None;

        /// <summary>Whether the arrays are kept in a temporary file rather than in memory.</summary>
        public bool CachedToDisk
        {
            get { return _cacheFile != null; }
            set
            {
                if (value == CachedToDisk)
                    return;
                if (value)
                    WriteCache();
                else
                    ReadCacheIntoMemory();
            }
        }

        public OmDataArray this[int index]
        {
            get { return Arrays()[index]; }
        }

        public OmDataArray this[int channel, int traceIndex]
        {
            get { return Arrays()[channel * TraceCount + traceIndex]; }
        }

        /// <summary>The arrays (a new array of the same trace arrays).</summary>
        public OmDataArray[] GetData()
        {
            return (OmDataArray[])Arrays().Clone();
        }

        /// <summary>Whether every array has numbers only, in ascending x order.</summary>
        public bool IsValid
        {
            get { return Arrays().All(a => a.IsValid); }
        }

        /// <summary>A copy whose arrays keep only their points without NaN, in ascending x order.</summary>
        public OmDataChannelCollection CloneValidPoints()
        {
            return new OmDataChannelCollection(this, Arrays().Select(a => OmDataArray.SortAscending(a.WithoutNaN())).ToArray(), XUnit, YUnit);
        }

        /// <summary>The x range over the arrays that hold data.</summary>
        public MinMaxAccum MinMaxXValidChannels
        {
            get { return Arrays().Where(a => a.Length > 0).Aggregate(MinMaxAccum.Empty, (r, a) => r.Union(a.MinMaxX)); }
        }

        /// <summary>A copy with the values converted to the given units.</summary>
        public OmDataChannelCollection GetConvertedCollection(Unit xUnit, Unit yUnit, IReferencedValues refs)
        {
            return new OmDataChannelCollection(this, Arrays().Select(a => a.ConvertArray(refs, XUnit, xUnit, YUnit, yUnit)).ToArray(), xUnit, yUnit);
        }

        /// <summary>A copy in the base units of its units.</summary>
        public OmDataChannelCollection GetConvertedCollectionInBaseUnits(IReferencedValues refs)
        {
            return GetConvertedCollection(XUnit.GetBaseUnit(), YUnit.GetBaseUnit(), refs);
        }

        /// <summary>One trace of a channel converted to the given units.</summary>
        public OmDataArray GetConvertedArray(int channel, int traceIndex, Unit xUnit, Unit yUnit, IReferencedValues refs)
        {
            return this[channel, traceIndex].ConvertArray(refs, XUnit, xUnit, YUnit, yUnit);
        }

        /// <summary>The x values of an array in the unit named (the collection's own unit when empty).</summary>
        public double[] GetXValues(int index, string unit, IReferencedValues refs)
        {
            return refs.ConvertTo(this[index].XValues, XUnit, UnitOf(unit, XUnit));
        }

        public double[] GetYValues(int index, string unit, IReferencedValues refs)
        {
            return refs.ConvertTo(this[index].YValues, YUnit, UnitOf(unit, YUnit));
        }

        /// <summary>The x values of an array as text with the unit named.</summary>
        public string[] GetXText(int index, string unit, IReferencedValues refs)
        {
            Unit to = UnitOf(unit, XUnit);
            return this[index].XValues.Select(v => refs.GetString(v, XUnit, to)).ToArray();
        }

        public string[] GetYText(int index, string unit, IReferencedValues refs)
        {
            Unit to = UnitOf(unit, YUnit);
            return this[index].YValues.Select(v => refs.GetString(v, YUnit, to)).ToArray();
        }

        /// <summary>
        /// The data at the x values the export spec asks for, in <paramref name="xUnit"/> (the
        /// spec's unit) and <paramref name="yUnit"/>: converted, and resampled by the interpolation
        /// type on the scale of the graph's x axis (the data's own points are kept when the spec
        /// asks for all of them; then only those in its range remain).
        /// </summary>
        public OmDataChannelCollection InterpolateOmDataChannelCollection(ExportXyDataSpec spec, Unit xUnit, AxisStruct xAxis,
            Unit yUnit, AxisStruct yAxis, InterpolationType interpolation, IReferencedValues refs)
        {
            OmDataChannelCollection converted = GetConvertedCollection(xUnit, yUnit, refs);
            MinMaxAccum range = converted.MinMaxXValidChannels;
            double[] grid = spec.GetGrid(range.Min, range.Max, out double lo, out double hi);
            var arrays = converted.Arrays().Select(a =>
            {
                OmDataArray sorted = OmDataArray.SortAscending(a).WithoutNaN();
                if (grid == null)
                {
                    int[] inRange = Enumerable.Range(0, sorted.Length).Where(i => sorted.XValues[i] >= lo && sorted.XValues[i] <= hi).ToArray();
                    return new OmDataArray(inRange.Select(i => sorted.XValues[i]).ToArray(), inRange.Select(i => sorted.YValues[i]).ToArray());
                }
                bool log = xAxis.IsLog && grid.All(x => x > 0) && sorted.XValues.All(x => x > 0);
                return new OmDataArray((double[])grid.Clone(), Interpolation.InterpolateAt(interpolation, sorted.XValues, sorted.YValues, grid, log));
            }).ToArray();
            return new OmDataChannelCollection(this, arrays, xUnit, yUnit);
        }

        /// <summary>The points of an array in the units named (the collection's own units when empty).</summary>
        public GraphPoint[] GetPointArray(int index, string xUnit, string yUnit, IReferencedValues refs)
        {
            double[] x = GetXValues(index, xUnit, refs), y = GetYValues(index, yUnit, refs);
            return x.Select((v, i) => new GraphPoint(v, y[i])).ToArray();
        }

        /// <summary>The points of an array as text with the units named.</summary>
        public GraphStringPoint[] GetStringPointArray(int index, string xUnit, string yUnit, IReferencedValues refs)
        {
            string[] x = GetXText(index, xUnit, refs), y = GetYText(index, yUnit, refs);
            return x.Select((v, i) => new GraphStringPoint(v, y[i])).ToArray();
        }

        private static Unit UnitOf(string unit, Unit own)
        {
            return string.IsNullOrEmpty(unit) ? own : UnitServices.GetUnitFromStringExact(unit, own, true);
        }

        /// <summary>
        /// The values as a table of text without units: a row per point, and an x and a y column
        /// per array. Limits (<paramref name="shortest"/>) are written with the fewest digits that
        /// read back to the same number, measured data in the units' own precision.
        /// </summary>
        public string[,] GetValuesXY(Unit xUnit, Unit yUnit, bool shortest, IReferencedValues refs)
        {
            OmDataArray[] arrays = Arrays();
            var table = new string[MaxDataLength, 2 * arrays.Length];
            for (int a = 0; a < arrays.Length; a++)
            {
                for (int i = 0; i < MaxDataLength; i++)
                {
                    bool has = i < arrays[a].Length;
                    table[i, 2 * a] = has ? Text(refs, arrays[a].XValues[i], XUnit, xUnit, shortest) : string.Empty;
                    table[i, 2 * a + 1] = has ? Text(refs, arrays[a].YValues[i], YUnit, yUnit, shortest) : string.Empty;
                }
            }
            return table;
        }

        private static string Text(IReferencedValues refs, double value, Unit from, Unit to, bool shortest)
        {
            return shortest ? refs.GetStringWithoutUnit(value, from, to, true) : refs.GetStringWithoutUnit(value, from, to);
        }

        /// <summary>The values as a table: a row per point, an x and a y column per array; NaN where an array is shorter.</summary>
        public double[,] ConvertToMultiDimArray()
        {
            OmDataArray[] arrays = Arrays();
            var table = new double[MaxDataLength, 2 * arrays.Length];
            for (int a = 0; a < arrays.Length; a++)
            {
                for (int i = 0; i < MaxDataLength; i++)
                {
                    bool has = i < arrays[a].Length;
                    table[i, 2 * a] = has ? arrays[a].XValues[i] : double.NaN;
                    table[i, 2 * a + 1] = has ? arrays[a].YValues[i] : double.NaN;
                }
            }
            return table;
        }

        /// <summary>
        /// The values of the selected channels' arrays in the given units as a sheet: a row per
        /// point, an x and a y column per array, empty (null) where an array is shorter.
        /// </summary>
        public object[,] ConvertToMultiDimArray(bool[] selectedChannels, Unit xUnit, Unit yUnit, IReferencedValues refs)
        {
            OmDataArray[] arrays = Arrays();
            var chosen = Enumerable.Range(0, arrays.Length)
                .Where(i => i / TraceCount < selectedChannels.Length && selectedChannels[i / TraceCount])
                .Select(i => arrays[i].ConvertArray(refs, XUnit, xUnit, YUnit, yUnit)).ToArray();
            int rows = chosen.Length == 0 ? 0 : chosen.Max(a => a.Length);
            var sheet = new object[rows, 2 * chosen.Length];
            for (int a = 0; a < chosen.Length; a++)
            {
                for (int i = 0; i < chosen[a].Length; i++)
                {
                    sheet[i, 2 * a] = chosen[a].XValues[i];
                    sheet[i, 2 * a + 1] = chosen[a].YValues[i];
                }
            }
            return sheet;
        }

        /// <summary>Rows <paramref name="start"/> to start + count - 1 of the table of values, as objects (null past an array's end).</summary>
        public object[,] GetRange(int start, int count)
        {
            OmDataArray[] arrays = Arrays();
            int rows = Math.Max(0, Math.Min(count, MaxDataLength - start));
            var range = new object[rows, 2 * arrays.Length];
            for (int a = 0; a < arrays.Length; a++)
            {
                for (int r = 0; r < rows && start + r < arrays[a].Length; r++)
                {
                    range[r, 2 * a] = arrays[a].XValues[start + r];
                    range[r, 2 * a + 1] = arrays[a].YValues[start + r];
                }
            }
            return range;
        }

        /// <summary>
        /// The values of one axis of an array as text without units: x (in <paramref name="xUnit"/>
        /// converted to <paramref name="displayUnit"/>) or y likewise.
        /// </summary>
        public static string[] GetDataArrayStringsWithoutUnit(OmDataArray array, Unit xUnit, Unit yUnit, UnitWrapperChoiceXY choice, Unit displayUnit, IReferencedValues refs)
        {
            bool x = choice == UnitWrapperChoiceXY.X;
            TelviRixDoubleArray values = x ? array.XValues : array.YValues;
            Unit from = x ? xUnit : yUnit;
            return values.Select(v => refs.GetStringWithoutUnit(v, from, displayUnit)).ToArray();
        }

        private OmDataArray[] Arrays()
        {
            if (_data != null)
                return _data;
            if (_cached != null && _cached.TryGetTarget(out OmDataArray[] cached))
                return cached;
            OmDataArray[] read = ReadCache();
            _cached = new WeakReference<OmDataArray[]>(read);
            return read;
        }

        private void WriteCache()
        {
            string file = Path.GetTempFileName();
            using (var writer = new BinaryWriter(File.Create(file)))
            {
                writer.Write(_data.Length);
                foreach (OmDataArray array in _data)
                {
                    writer.Write(array.Length);
                    foreach (double v in array.XValues)
                        writer.Write(v);
                    foreach (double v in array.YValues)
                        writer.Write(v);
                    double[][] dropOuts = array.DropOuts ?? new double[0][];
                    writer.Write(dropOuts.Length);
                    foreach (double[] d in dropOuts)
                    {
                        writer.Write(d[0]);
                        writer.Write(d[1]);
                    }
                }
            }
            _cacheFile = file;
            _data = null;
        }

        private OmDataArray[] ReadCache()
        {
            using (var reader = new BinaryReader(File.OpenRead(_cacheFile)))
            {
                var arrays = new OmDataArray[reader.ReadInt32()];
                for (int a = 0; a < arrays.Length; a++)
                {
                    int n = reader.ReadInt32();
                    var x = new double[n];
                    var y = new double[n];
                    for (int i = 0; i < n; i++)
                        x[i] = reader.ReadDouble();
                    for (int i = 0; i < n; i++)
                        y[i] = reader.ReadDouble();
                    var dropOuts = new double[reader.ReadInt32()][];
                    for (int d = 0; d < dropOuts.Length; d++)
                        dropOuts[d] = new[] { reader.ReadDouble(), reader.ReadDouble() };
                    arrays[a] = new OmDataArray(x, y, dropOuts.Length == 0 ? null : dropOuts);
                }
                return arrays;
            }
        }

        private void ReadCacheIntoMemory()
        {
            _data = Arrays();
            DeleteCache();
        }

        private void DeleteCache()
        {
            if (_cacheFile == null)
                return;
            try
            {
                File.Delete(_cacheFile);
            }
            catch (IOException)
            {
                // The file is in use elsewhere; the temporary folder is cleared by the system.
            }
            _cacheFile = null;
            _cached = null;
        }

        ~OmDataChannelCollection()
        {
            DeleteCache();
        }

        public void SerializeToXml(XmlNode parent)
        {
            XmlDocument doc = parent as XmlDocument ?? parent.OwnerDocument;
            XmlElement element = doc.CreateElement(ElementName);
            AppendText(element, "XUnit", XUnit.ToString());
            AppendText(element, "YUnit", YUnit.ToString());
            AppendText(element, "DataType", DataType.ToString());
            AppendText(element, "DataIndex", XmlConvert.ToString(DataIndex));
            AppendText(element, "TraceCount", XmlConvert.ToString(TraceCount));
            AppendText(element, "EndTime", XmlConvert.ToString(EndTime, XmlDateTimeSerializationMode.RoundtripKind));
            AppendText(element, "LowFreqMark", XmlConvert.ToString(LowFreqMark));
            XmlElement names = doc.CreateElement("ChannelNames");
            foreach (string name in ChannelNames ?? new string[0])
                AppendText(names, "String", name);
            element.AppendChild(names);
            XmlElement data = doc.CreateElement("Data");
            foreach (OmDataArray array in Arrays())
                array.SerializeToXml(data);
            element.AppendChild(data);
            ChannelWarnings.SerializeToXml(element);
            parent.AppendChild(element);
        }

        public static OmDataChannelCollection DeserializeFromXml(XmlElement element)
        {
            string Text(string name) => element.SelectSingleNode(name)?.InnerText;
            string[] names = element.SelectNodes("ChannelNames/String").Cast<XmlNode>().Select(n => n.InnerText).ToArray();
            OmDataArray[] data = element.SelectNodes("Data/" + OmDataArray.ElementName).Cast<XmlElement>().Select(OmDataArray.DeserializeFromXml).ToArray();
            string traceCount = Text("TraceCount"), endTime = Text("EndTime"), lowFreqMark = Text("LowFreqMark"), dataIndex = Text("DataIndex");
            var collection = new OmDataChannelCollection(names.Length == 0 ? null : names,
                traceCount == null ? 1 : XmlConvert.ToInt32(traceCount), data,
                (Unit)Enum.Parse(typeof(Unit), Text("XUnit")), (Unit)Enum.Parse(typeof(Unit), Text("YUnit")),
                Text("DataType") == null ? DataType.Measured : (DataType)Enum.Parse(typeof(DataType), Text("DataType")),
                endTime == null ? DateTime.MinValue : XmlConvert.ToDateTime(endTime, XmlDateTimeSerializationMode.RoundtripKind),
                lowFreqMark == null ? double.NaN : XmlConvert.ToDouble(lowFreqMark));
            collection.DataIndex = dataIndex == null ? 0 : XmlConvert.ToInt32(dataIndex);
            collection.ChannelWarnings = ChannelWarnings.DeserializeFromXml(element.SelectSingleNode(ChannelWarnings.ElementName) as XmlElement);
            return collection;
        }

        private static void AppendText(XmlElement parent, string name, string text)
        {
            XmlElement child = parent.OwnerDocument.CreateElement(name);
            child.InnerText = text;
            parent.AppendChild(child);
        }
    }
}
