/*
 * Extends the read-only limit data with ways to fill it: whole X and Y arrays, per channel or not;
 * single points by channel and index; file import; copies of current graph data; and offsets by a
 * constant, a per-point array or a named offset curve.
 */
namespace DalleVex.API
{
    public interface IGraphLimit : IGraphLimitData
    {
        // Populate the limit data
        void SetValues(double[] xValues, double [] yValues);
        /// <summary>
        /// Every member here that takes a channel comes as a pair, one taking InputChannelIndex and
        /// one taking a plain int.
        /// </summary>
        void SetValues(InputChannelIndex ch, double[] xValues, double[] yValues);
        void SetValues(int ch, double[] xValues, double[] yValues);
        void SetX(InputChannelIndex channel, int index, double x);
        void SetX(int channel, int index, double x);
        void SetY(InputChannelIndex channel, int index, double y);
        void SetY(int channel, int index, double y);
        void Clear();
        void RemoveChannel(InputChannelIndex channel);
        void RemoveChannel(int channel);
        void ImportData(string fileName);
        void ImportData(string fileName, string limitCurveName, bool invertLimitCurve, bool invertLimitData);
        string CreateLimitOffsetCurve(string curveName, string xUnit, double[] xValues, string yUnit, double[] yValues, bool replaceIfExists);
        string[] LimitOffsetCurves { get; }
        void LoadLimitOffsetCurve(string fileName, bool replaceIfExists);

        // Method for evaluating limits
        bool Enabled { get; set; }
        /// <summary>
        /// When the caller omits pointcount it is 1200; the second overload also names the source
        /// data type and index to copy from.
        /// </summary>
        void CopyFromGraphData(NumberOfGraphPoints dataPoints, int pointcount = 1200);
        void CopyFromGraphData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints dataPoints, int pointcount = 1200);
        void OffsetValues(double adjustment);
        void OffsetValues(double[] adjustment);
        void OffsetValues(string limitCurveName, bool invertData);
        void OffsetValues(string limitCurveName, bool invertData, bool[] selectedChannels);
    }
}
