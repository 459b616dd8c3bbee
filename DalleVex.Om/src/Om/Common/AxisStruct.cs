using DalleVex.Core;

namespace DalleVex.Om.Common
{
    /// <summary>The settings of a graph axis that data is fitted to: its unit, range and scale.</summary>
    public struct AxisStruct
    {
        public Unit DisplayUnit { get; set; }

        public bool IsLog { get; set; }

        public double Minimum { get; set; }

        public double Maximum { get; set; }
    }
}
