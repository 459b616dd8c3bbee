/*
 * Read side of graph limit data: each channel's points as numbers, as text or as separate X and Y
 * arrays, optionally in given units, plus file export and pass/fail checks for all channels or
 * one.
 */
namespace DalleVex.API
{
    public interface IGraphLimitData
    {
        GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit);
        GraphPoint[] GetValues(InputChannelIndex ch);
        GraphPoint[] GetValues(int ch, string xUnit, string yUnit);
        GraphPoint[] GetValues(int ch);
        GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit);
        GraphStringPoint[] GetText(InputChannelIndex ch);
        GraphStringPoint[] GetText(int ch, string xUnit, string yUnit);
        GraphStringPoint[] GetText(int ch);
        double[] GetXValues(InputChannelIndex ch);
        double[] GetYValues(InputChannelIndex ch);
        double[] GetXValues(int ch);
        double[] GetYValues(int ch);
        void ExportData(string fileName);

        // Method for evaluating limits
        bool PassedLimitCheck { get; }
        bool PassedLimitCheckOnChannel(InputChannelIndex ch);
        bool PassedLimitCheckOnChannel(int ch);
        /// <summary>
        /// These overloads add the same source data type and index pair that
        /// IGraphLimit.CopyFromGraphData takes.
        /// </summary>
        bool PassedLimitCheckOnChannel(InputChannelIndex ch, SourceDataType dataType, int dataIndex);
        bool PassedLimitCheckOnChannel(int ch, SourceDataType dataType, int dataIndex);
        bool HasLimitOnChannel(InputChannelIndex ch);
        bool HasLimitOnChannel(int ch);
        int ChannelCount { get; }
    }
}
