using System.Linq;
using System.Xml;
using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// A trace of a derived XY result: which data sets of its source it is taken from (all, the
    /// most recent, or one acquisition of a source data type), which channels and which traces of
    /// each channel (harmonics).
    /// </summary>
    public sealed class TraceConfig : IDataConfig
    {
        private TraceConfig(string name, XYDataSetType dataSetType, int specificAcq, SourceDataType sourceDataSetType,
            bool allChannels, bool[] selectedChs, bool[] selectedTraces, string[] traceLabels = null)
        {
            Name = name ?? string.Empty;
            DataSetType = dataSetType;
            SpecificAcq = specificAcq;
            SourceDataSetType = sourceDataSetType;
            AllChannels = allChannels;
            SelectedChs = (bool[])(selectedChs ?? new bool[0]).Clone();
            SelectedTraces = (bool[])(selectedTraces ?? new[] { true }).Clone();
            TraceLabels = traceLabels;
        }

        /// <summary>Takes every data set of the source.</summary>
        public static TraceConfig All(string name, bool allChannels, bool[] selectedChs, bool[] selectedTraces)
        {
            return new TraceConfig(name, XYDataSetType.All, -1, SourceDataType.Measured, allChannels, selectedChs, selectedTraces);
        }

        /// <summary>Takes the source's most recent data set.</summary>
        public static TraceConfig MostRecent(string name, bool allChannels, bool[] selectedChs, bool[] selectedTraces)
        {
            return new TraceConfig(name, XYDataSetType.MostRecent, -1, SourceDataType.Measured, allChannels, selectedChs, selectedTraces);
        }

        /// <summary>Takes one acquisition (counted from 1) of the source's data of <paramref name="sourceDataType"/>.</summary>
        public static TraceConfig Specific(string name, int specificAcq, SourceDataType sourceDataType, bool allChannels, bool[] selectedChs, bool[] selectedTraces)
        {
            return new TraceConfig(name, XYDataSetType.Specific, specificAcq, sourceDataType, allChannels, selectedChs, selectedTraces);
        }

        public string Name { get; }

        public XYDataSetType DataSetType { get; }

        /// <summary>The acquisition (from 1) of a <see cref="XYDataSetType.Specific"/> trace, else -1.</summary>
        public int SpecificAcq { get; }

        public SourceDataType SourceDataSetType { get; }

        public bool AllChannels { get; }

        /// <summary>The channels taken when not <see cref="AllChannels"/>.</summary>
        public bool[] SelectedChs { get; }

        /// <summary>The traces of each channel taken (one flag per trace of the source).</summary>
        public bool[] SelectedTraces { get; }

        /// <summary>The names of the source's traces when it has several per channel, else null.</summary>
        public string[] TraceLabels { get; }

        public DataConfigType ConfigType
        {
            get { return DataConfigType.Trace; }
        }

        public IDataConfig CloneWithNewName(string name)
        {
            return new TraceConfig(name, DataSetType, SpecificAcq, SourceDataSetType, AllChannels, SelectedChs, SelectedTraces, TraceLabels);
        }

        /// <summary>The same trace with the names of its source's traces.</summary>
        internal TraceConfig WithTraceLabels(string[] traceLabels)
        {
            return new TraceConfig(Name, DataSetType, SpecificAcq, SourceDataSetType, AllChannels, SelectedChs, SelectedTraces, traceLabels);
        }

        public override string ToString()
        {
            string dataSets = DataSetType == XYDataSetType.All ? "All data sets"
                : DataSetType == XYDataSetType.MostRecent ? "Most recent data set"
                : "Data set " + SpecificAcq + " (" + SourceDataSetType + ")";
            string text = dataSets + ", " + DataConfigXml.DescribeChannels(AllChannels, SelectedChs);
            if (TraceLabels != null && TraceLabels.Length > 1)
                text += ", " + string.Join(", ", TraceLabels.Where((label, i) => i < SelectedTraces.Length && SelectedTraces[i]));
            return text;
        }

        public override bool Equals(object obj)
        {
            return obj is TraceConfig other && other.Name == Name && other.DataSetType == DataSetType && other.SpecificAcq == SpecificAcq
                   && other.SourceDataSetType == SourceDataSetType && other.AllChannels == AllChannels
                   && other.SelectedChs.SequenceEqual(SelectedChs) && other.SelectedTraces.SequenceEqual(SelectedTraces);
        }

        public override int GetHashCode()
        {
            return Name.GetHashCode() ^ (int)DataSetType ^ (SpecificAcq << 4);
        }

        internal void WriteTo(XmlElement element)
        {
            element.SetAttribute("DataSetType", DataSetType.ToString());
            DataConfigXml.Set(element, "SpecificAcq", SpecificAcq);
            element.SetAttribute("SourceDataSetType", SourceDataSetType.ToString());
            DataConfigXml.Set(element, "AllChannels", AllChannels);
            element.SetAttribute("SelectedChs", DataConfigXml.Flags(SelectedChs));
            element.SetAttribute("SelectedTraces", DataConfigXml.Flags(SelectedTraces));
        }

        internal static TraceConfig ReadFrom(XmlElement element)
        {
            return new TraceConfig(element.GetAttribute("Name"),
                DataConfigXml.ReadEnum(element, "DataSetType", XYDataSetType.MostRecent),
                DataConfigXml.ReadInt(element, "SpecificAcq", -1),
                DataConfigXml.ReadEnum(element, "SourceDataSetType", SourceDataType.Measured),
                DataConfigXml.ReadBool(element, "AllChannels"),
                DataConfigXml.ReadFlags(element, "SelectedChs"),
                DataConfigXml.ReadFlags(element, "SelectedTraces"));
        }
    }
}
