/*
 * Holds, as an immutable value, which data a derived meter reads: either the most recent data or
 * one numbered acquisition of a given source data type, plus which channels and which trace. Two
 * factories build the first reading. Every change method builds a new instance through the one
 * private constructor, so no method ever alters an existing reading. Equals and GetHashCode
 * compare readings by value. WriteTo and ReadFrom carry every field except the name to and from
 * the attributes of an XML element.
 */
using System;
using System.Linq;
using System.Xml;
using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// A reading of a derived meter: from the most recent data of its source or from one
    /// acquisition, which channels, and which trace of each channel (-1 for every trace).
    /// </summary>
    public sealed class MeterDataConfig : IDataConfig
    {
        /// <summary>
        /// Every factory and change method ends here, so the null handling and array copying below
        /// apply to every instance.
        /// </summary>
        private MeterDataConfig(string name, MeterDataSetType dataSetType, int selectedAcq, SourceDataType sourceDataSetType,
            bool allChannels, bool[] selectedChs, int selectedTrace)
        {
            // Replacing null with the empty string keeps Name non-null, which lets Equals compare
            // it with == and GetHashCode call Name.GetHashCode without a null check.
            Name = name ?? string.Empty;
            DataSetType = dataSetType;
            SelectedAcq = selectedAcq;
            SourceDataSetType = sourceDataSetType;
            AllChannels = allChannels;
            // A null array becomes an empty one and any other array is cloned, so later writes to
            // the caller's array never reach this reading.
            SelectedChs = (bool[])(selectedChs ?? new bool[0]).Clone();
            SelectedTrace = selectedTrace;
        }

        /// <summary>Takes the source's most recent reading.</summary>
        public static MeterDataConfig MostRecent(string name, bool allChannels, bool[] selectedChs, int selectedTrace)
        {
            // A most-recent reading always starts with acquisition -1 and the Measured source data
            // type; only SpecificAcq or ChangeSourceDataType sets another type.
            return new MeterDataConfig(name, MeterDataSetType.MostRecent, -1, SourceDataType.Measured, allChannels, selectedChs, selectedTrace);
        }

        /// <summary>Takes acquisition <paramref name="acqNum"/> (from 1) of the source's data of <paramref name="dataSetType"/>.</summary>
        public static MeterDataConfig SpecificAcq(string name, int acqNum, SourceDataType dataSetType, bool allChannels, bool[] selectedChs, int selectedTrace)
        {
            // acqNum is stored as given; no range is enforced on it here or in the constructor.
            return new MeterDataConfig(name, MeterDataSetType.Specific, acqNum, dataSetType, allChannels, selectedChs, selectedTrace);
        }

        public string Name { get; }

        public MeterDataSetType DataSetType { get; }

        /// <summary>The acquisition (from 1), or -1 for the most recent.</summary>
        public int SelectedAcq { get; }

        public SourceDataType SourceDataSetType { get; }

        public bool AllChannels { get; }

        public bool[] SelectedChs { get; }

        /// <summary>The trace of each channel taken, or -1 for every trace.</summary>
        public int SelectedTrace { get; }

        public DataConfigType ConfigType
        {
            get { return DataConfigType.Meter; }
        }

        public IDataConfig CloneWithNewName(string name)
        {
            // Copies every field except the name; the constructor clones SelectedChs again, so the
            // copy and the original never share a channel array.
            return new MeterDataConfig(name, DataSetType, SelectedAcq, SourceDataSetType, AllChannels, SelectedChs, SelectedTrace);
        }

        public MeterDataConfig SetAllChannels(bool allChannels)
        {
            return new MeterDataConfig(Name, DataSetType, SelectedAcq, SourceDataSetType, allChannels, SelectedChs, SelectedTrace);
        }

        /// <summary>The reading with a channel taken or left out.</summary>
        public MeterDataConfig SelectChannel(int channel, bool selected)
        {
            // Cloning before the write leaves the current instance, which others may hold, with
            // its old selection. channel is a zero-based index and must lie in 0 to
            // SelectedChs.Length - 1, or the indexer throws IndexOutOfRangeException; with an
            // empty selection, every channel throws.
            var channels = (bool[])SelectedChs.Clone();
            channels[channel] = selected;
            return new MeterDataConfig(Name, DataSetType, SelectedAcq, SourceDataSetType, AllChannels, channels, SelectedTrace);
        }

        /// <summary>The reading taken from the most recent data instead.</summary>
        public MeterDataConfig MakeMostRecent()
        {
            // Resets the acquisition to -1 to match the most-recent form but keeps
            // SourceDataSetType, so a reading switched back still carries the type it had.
            return new MeterDataConfig(Name, MeterDataSetType.MostRecent, -1, SourceDataSetType, AllChannels, SelectedChs, SelectedTrace);
        }

        /// <summary>The reading taken from acquisition <paramref name="acqNum"/> (from 1) instead.</summary>
        public MeterDataConfig MakeSpecific(int acqNum)
        {
            // Keeps the source data type and the channel and trace choices; acqNum is stored
            // unchecked.
            return new MeterDataConfig(Name, MeterDataSetType.Specific, acqNum, SourceDataSetType, AllChannels, SelectedChs, SelectedTrace);
        }

        /// <summary>The reading taken from one acquisition of the source's data of another type.</summary>
        public MeterDataConfig ChangeSourceDataType(SourceDataType sourceDataSetType)
        {
            // Always yields a specific-acquisition reading. Math.Max lifts the -1 of a most-recent
            // reading to acquisition 1, so changing the type of a most-recent reading gives
            // acquisition 1 of the new type. A reading on acquisition 3 stays on 3.
            return new MeterDataConfig(Name, MeterDataSetType.Specific, Math.Max(SelectedAcq, 1), sourceDataSetType, AllChannels, SelectedChs, SelectedTrace);
        }

        public override string ToString()
        {
            // The acquisition number and source type appear only for a specific reading; a
            // most-recent reading names neither.
            string data = DataSetType == MeterDataSetType.MostRecent ? "Most recent data set" : "Data set " + SelectedAcq + " (" + SourceDataSetType + ")";
            string text = data + ", " + DataConfigXml.DescribeChannels(AllChannels, SelectedChs);
            // SelectedTrace is zero-based but shown from 1: trace 0 reads "trace 1", while -1
            // (every trace) adds nothing.
            return SelectedTrace >= 0 ? text + ", trace " + (SelectedTrace + 1) : text;
        }

        public override bool Equals(object obj)
        {
            // Compares all seven fields. The channel arrays are compared element by element with
            // SequenceEqual, because the constructor's cloning means two equal readings never hold
            // the same array.
            return obj is MeterDataConfig other && other.Name == Name && other.DataSetType == DataSetType && other.SelectedAcq == SelectedAcq
                   && other.SourceDataSetType == SourceDataSetType && other.AllChannels == AllChannels
                   && other.SelectedChs.SequenceEqual(SelectedChs) && other.SelectedTrace == SelectedTrace;
        }

        public override int GetHashCode()
        {
            // Uses only Name, DataSetType, SelectedAcq and SelectedTrace, all of which Equals also
            // compares, so equal readings always hash the same. The shifts spread the numbers:
            // acquisition 3 contributes 48, trace 2 contributes 8192, and -1 becomes -16 or -4096.
            return Name.GetHashCode() ^ (int)DataSetType ^ (SelectedAcq << 4) ^ (SelectedTrace << 12);
        }

        internal void WriteTo(XmlElement element)
        {
            // The name is not written here, yet ReadFrom reads it from the element's Name
            // attribute, so the element must carry that attribute by other means for a round trip
            // to keep the name.
            element.SetAttribute("DataSetType", DataSetType.ToString());
            DataConfigXml.Set(element, "SelectedAcq", SelectedAcq);
            element.SetAttribute("SourceDataSetType", SourceDataSetType.ToString());
            DataConfigXml.Set(element, "AllChannels", AllChannels);
            element.SetAttribute("SelectedChs", DataConfigXml.Flags(SelectedChs));
            DataConfigXml.Set(element, "SelectedTrace", SelectedTrace);
        }

        internal static MeterDataConfig ReadFrom(XmlElement element)
        {
            // The values given after each attribute name are those of a most-recent reading:
            // MostRecent, acquisition -1, Measured and trace -1. XmlElement.GetAttribute returns
            // the empty string for a missing Name, and the constructor keeps it.
            return new MeterDataConfig(element.GetAttribute("Name"),
                DataConfigXml.ReadEnum(element, "DataSetType", MeterDataSetType.MostRecent),
                DataConfigXml.ReadInt(element, "SelectedAcq", -1),
                DataConfigXml.ReadEnum(element, "SourceDataSetType", SourceDataType.Measured),
                DataConfigXml.ReadBool(element, "AllChannels"),
                DataConfigXml.ReadFlags(element, "SelectedChs"),
                DataConfigXml.ReadInt(element, "SelectedTrace", -1));
        }
    }
}
