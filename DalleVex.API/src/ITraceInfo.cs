using DalleVex.API;

namespace DalleVex.API
{
    /// <summary>
    /// Trace information interface.
    /// </summary>
    public interface ITraceInfo
    {
        /// <summary>
        /// Type of data, accessible through UI.
        /// </summary>
        SourceDataType DataType
        {
            // DataType and DataIndex together identify the data set a trace shows.
            get;
        }

        /// <summary>
        /// Index of the data, programmable, accessible through APWIN.COM.
        /// </summary>
        int DataIndex
        {
            get;
        }

        /// <summary>
        /// Cursor channel of the data.
        /// </summary>
        CursorChannelIndex Channel
        {
            // A cursor channel index, a different enum from InputChannelIndex.
            get;
        }
    }
}
