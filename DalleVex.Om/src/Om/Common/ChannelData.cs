using DalleVex.Core;

namespace DalleVex.Om.Common
{
    /// <summary>A trace of XY data with its units and whether each axis is shown logarithmic.</summary>
    public class ChannelData : OmDataArray
    {
        public ChannelData(double[] xValues, double[] yValues, Unit xUnit, Unit yUnit, bool isXLog, bool isYLog = false)
            : base(xValues, yValues)
        {
            XUnit = xUnit;
            YUnit = yUnit;
            IsXLog = isXLog;
            IsYLog = isYLog;
        }

        public Unit XUnit { get; }

        public Unit YUnit { get; }

        public bool IsXLog { get; }

        public bool IsYLog { get; }
    }
}
