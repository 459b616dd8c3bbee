/*
 * Describes one trace for fitting floating limits: a name plus its data set, acquisition, source
 * kind and channel. Because the constructor is private, instances come only from the two
 * factories, from cloning, or from ReadFrom. It provides value equality and a one-based label. Its
 * XML attributes carry no prefix, so each element holds one config.
 */
using System.Xml;
using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>A trace that limits are fitted to (ANSI S3.22): one channel of the most recent data or of one acquisition.</summary>
    public sealed class FloatingLimitsXyTraceConfig : IDataConfig
    {
        /// <summary>
        /// Private so that callers go through MostRecent or Specific, which keep the unused
        /// acquisition fields consistent.
        /// </summary>
        private FloatingLimitsXyTraceConfig(string name, MeterDataSetType dataSetType, int specificAcq, SourceDataType sourceDataSetType, int selectedCh)
        {
            // A null name becomes empty so it can be compared and hashed.
            Name = name ?? string.Empty;
            DataSetType = dataSetType;
            SpecificAcq = specificAcq;
            SourceDataSetType = sourceDataSetType;
            SelectedCh = selectedCh;
        }

        public static FloatingLimitsXyTraceConfig MostRecent(string name, int selectedCh)
        {
            // -1 and Measured match the values ReadFrom falls back to for a most-recent config.
            return new FloatingLimitsXyTraceConfig(name, MeterDataSetType.MostRecent, -1, SourceDataType.Measured, selectedCh);
        }

        public static FloatingLimitsXyTraceConfig Specific(string name, int specificAcq, SourceDataType sourceDataSetType, int selectedCh)
        {
            return new FloatingLimitsXyTraceConfig(name, MeterDataSetType.Specific, specificAcq, sourceDataSetType, selectedCh);
        }

        public string Name { get; }

        public MeterDataSetType DataSetType { get; }

        public int SpecificAcq { get; }

        public SourceDataType SourceDataSetType { get; }

        public int SelectedCh { get; }

        /// <summary>The fitted limits' traces are edited in the result's own trace list, not in a trace editor.</summary>
        public DataConfigType ConfigType
        {
            get { return DataConfigType.Invalid; }
        }

        public IDataConfig CloneWithNewName(string name)
        {
            return new FloatingLimitsXyTraceConfig(name, DataSetType, SpecificAcq, SourceDataSetType, SelectedCh);
        }

        public override string ToString()
        {
            // For acquisition 2 of measured data on channel 0 this gives "Data set 2 (Measured),
            // channel 1".
            string data = DataSetType == MeterDataSetType.MostRecent ? "Most recent data set" : "Data set " + SpecificAcq + " (" + SourceDataSetType + ")";
            return data + ", channel " + (SelectedCh + 1);
        }

        public override bool Equals(object obj)
        {
            return obj is FloatingLimitsXyTraceConfig other && other.Name == Name && other.DataSetType == DataSetType
                   && other.SpecificAcq == SpecificAcq && other.SourceDataSetType == SourceDataSetType && other.SelectedCh == SelectedCh;
        }

        public override int GetHashCode()
        {
            // Only name, acquisition and channel are hashed. Configs that differ only in data set
            // kind or source kind share a hash, but Equals still tells them apart.
            return Name.GetHashCode() ^ (SpecificAcq << 4) ^ (SelectedCh << 12);
        }

        internal void WriteTo(XmlElement element)
        {
            element.SetAttribute("DataSetType", DataSetType.ToString());
            DataConfigXml.Set(element, "SpecificAcq", SpecificAcq);
            element.SetAttribute("SourceDataSetType", SourceDataSetType.ToString());
            DataConfigXml.Set(element, "SelectedCh", SelectedCh);
        }

        internal static FloatingLimitsXyTraceConfig ReadFrom(XmlElement element)
        {
            // Missing attributes fall back to the most recent data, acquisition -1 and Measured.
            return new FloatingLimitsXyTraceConfig(element.GetAttribute("Name"),
                DataConfigXml.ReadEnum(element, "DataSetType", MeterDataSetType.MostRecent),
                DataConfigXml.ReadInt(element, "SpecificAcq", -1),
                DataConfigXml.ReadEnum(element, "SourceDataSetType", SourceDataType.Measured),
                DataConfigXml.ReadInt(element, "SelectedCh"));
        }
    }
}
