/*
 * Identifies one side of a comparison by data set kind, acquisition, source data kind, channel and
 * trace. The two factories fill the fields that most-recent data does not use, so equal selections
 * compare equal. The label it formats is one-based. Fields are written and read as attributes
 * whose names carry a prefix, so two sides fit on one element.
 */
using System.Xml;
using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>One side of a comparison: a trace (channel and trace of that channel) of the most recent data or of one acquisition.</summary>
    public sealed class CompareTraceConfigSide
    {
        public CompareTraceConfigSide(MeterDataSetType dataSetType, int specificAcq, SourceDataType sourceDataSetType, int selectedCh, int selectedTrace)
        {
            DataSetType = dataSetType;
            SpecificAcq = specificAcq;
            SourceDataSetType = sourceDataSetType;
            SelectedCh = selectedCh;
            SelectedTrace = selectedTrace;
        }

        public static CompareTraceConfigSide MostRecent(int selectedCh, int selectedTrace)
        {
            // -1 and Measured fill the acquisition fields that most-recent data does not use,
            // matching the values ReadFrom falls back to when they are missing.
            return new CompareTraceConfigSide(MeterDataSetType.MostRecent, -1, SourceDataType.Measured, selectedCh, selectedTrace);
        }

        public static CompareTraceConfigSide Specific(int specificAcq, SourceDataType sourceDataSetType, int selectedCh, int selectedTrace)
        {
            return new CompareTraceConfigSide(MeterDataSetType.Specific, specificAcq, sourceDataSetType, selectedCh, selectedTrace);
        }

        public MeterDataSetType DataSetType { get; }

        /// <summary>The acquisition (from 1), or -1 for the most recent.</summary>
        public int SpecificAcq { get; }

        public SourceDataType SourceDataSetType { get; }

        public int SelectedCh { get; }

        public int SelectedTrace { get; }

        public override string ToString()
        {
            // For example, acquisition 3 of measured data gives "data set 3 (Measured)".
            string data = DataSetType == MeterDataSetType.MostRecent ? "most recent" : "data set " + SpecificAcq + " (" + SourceDataSetType + ")";
            // Channel and trace are stored from 0 and shown from 1, and trace 0 is left out.
            // Channel 0, trace 1 of the most recent data reads "channel 1 trace 2, most recent".
            return "channel " + (SelectedCh + 1) + (SelectedTrace > 0 ? " trace " + (SelectedTrace + 1) : string.Empty) + ", " + data;
        }

        public override bool Equals(object obj)
        {
            return obj is CompareTraceConfigSide other && other.DataSetType == DataSetType && other.SpecificAcq == SpecificAcq
                   && other.SourceDataSetType == SourceDataSetType && other.SelectedCh == SelectedCh && other.SelectedTrace == SelectedTrace;
        }

        public override int GetHashCode()
        {
            // SourceDataSetType is left out of the hash but kept in Equals, which still gives
            // equal sides equal hashes. The other fields are shifted by different amounts to
            // spread them.
            return (int)DataSetType ^ (SpecificAcq << 4) ^ (SelectedCh << 12) ^ (SelectedTrace << 20);
        }

        internal void WriteTo(XmlElement element, string prefix)
        {
            // With prefix "Left" the attributes are named LeftDataSetType, LeftSpecificAcq and so
            // on.
            element.SetAttribute(prefix + "DataSetType", DataSetType.ToString());
            DataConfigXml.Set(element, prefix + "SpecificAcq", SpecificAcq);
            element.SetAttribute(prefix + "SourceDataSetType", SourceDataSetType.ToString());
            DataConfigXml.Set(element, prefix + "SelectedCh", SelectedCh);
            DataConfigXml.Set(element, prefix + "SelectedTrace", SelectedTrace);
        }

        internal static CompareTraceConfigSide ReadFrom(XmlElement element, string prefix)
        {
            // Missing attributes fall back to the most recent data, acquisition -1 and Measured,
            // so an element without data set attributes reads as a most-recent side.
            return new CompareTraceConfigSide(DataConfigXml.ReadEnum(element, prefix + "DataSetType", MeterDataSetType.MostRecent),
                DataConfigXml.ReadInt(element, prefix + "SpecificAcq", -1),
                DataConfigXml.ReadEnum(element, prefix + "SourceDataSetType", SourceDataType.Measured),
                DataConfigXml.ReadInt(element, prefix + "SelectedCh"),
                DataConfigXml.ReadInt(element, prefix + "SelectedTrace"));
        }
    }
}
