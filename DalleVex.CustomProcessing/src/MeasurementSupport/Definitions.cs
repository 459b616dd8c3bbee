namespace DalleVex.CustomProcessing.MeasurementSupport
{
    /// <summary>Names the measurements share with custom processing: the analyzer's inputs.</summary>
    public static class Definitions
    {
        /// <summary>The analyzer's inputs, in the order the measurements index them (input A is 0).</summary>
        public enum Input
        {
            INPUT_A,
            INPUT_B,
        }

        /// <summary>The index of the input in per-input arrays (input A is 0, input B 1).</summary>
        public static int ToIndex(this Input input)
        {
            return (int)input;
        }
    }
}
