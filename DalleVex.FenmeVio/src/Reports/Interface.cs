namespace DalleVex.FenmeVio.Reports
{
    /// <summary>
    /// The element and attribute names of the report data (the Sequence document that the user
    /// model's report sections write and that a Word report binds to).
    /// </summary>
    internal static class Interface
    {
        public const string XMLNAME_SEQUENCE = "Sequence";
        public const string XMLNAME_REPORT_TITLE = "ReportTitle";
        public const string XMLNAME_NOTES = "Notes";
        public const string XMLNAME_INSTRUMENT_INFO = "InstrumentInfo";
        public const string XMLNAME_SIGNAL_PATH = "SignalPath";
        public const string XMLNAME_SUMMARY = "Summary";
        public const string XMLNAME_RESULT = "Result";
        public const string XMLNAME_READINGS = "Readings";
        public const string XMLNAME_READING = "Reading";
        public const string XMLNAME_METER = "MeterReading";
        public const string XMLNAME_DISTORTION_PRODUCT = "DistortionProductReading";
        public const string XMLNAME_LOWERLIMIT = "LowerLimit";
        public const string XMLNAME_UPPERLIMIT = "UpperLimit";
        public const string XMLNAME_LIMIT = "Limit";
        public const string XMLNAME_GRAPH_ID = "GraphID";
        public const string XMLNAME_IMAGE = "Image";

        public const string XMLATTRIBUTE_NAME = "Name";
        public const string XMLATTRIBUTE_FIELDNAME = "FieldName";
        public const string XMLATTRIBUTE_VALUE = "Value";
        public const string XMLATTRIBUTE_SI_VALUE = "SIValue";
        public const string XMLATTRIBUTE_IMAGE = "Image";
        public const string XMLATTRIBUTE_VERSION = "Version";
        public const string XMLATTRIBUTE_LABEL = "Label";
        public const string XMLATTRIBUTE_CHANNEL = "Channel";
        /// <summary>A tag's short form of "Channel" (Channel1Reading gives Ch1Reading).</summary>
        public const string XMLATTRIBUTE_CHANNELABBR = "Ch";
        public const string XMLATTRIBUTE_COLUMN_HEADER = "ColumnHeader";
    }
}
