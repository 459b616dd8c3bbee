namespace DalleVex.Om.Common
{
    /// <summary>
    /// The points of one channel's trace at which a sweep's settling or regulation timed out: x and
    /// y in the trace's units, the failure text of each point, and whether the point was a
    /// regulation (not a settling) timeout.
    /// </summary>
    public class TimeoutData
    {
        /// <summary>No timeouts.</summary>
        public TimeoutData()
            : this(new double[0], new double[0], new string[0], new bool[0])
        {
        }

        public TimeoutData(double[] xValues, double[] yValues, string[] failures, bool[] isRegulation)
        {
            XValues = xValues;
            YValues = yValues;
            Failures = failures;
            IsRegulation = isRegulation;
        }

        public double[] XValues { get; }

        public double[] YValues { get; }

        public string[] Failures { get; }

        public bool[] IsRegulation { get; }

        /// <summary>The number of timeout points.</summary>
        public int Length
        {
            get { return XValues?.Length ?? 0; }
        }
    }
}
