namespace DalleVex.CustomProcessing
{
    /// <summary>
    /// Base class for custom compute measurement result with tabular data.
    /// </summary>
    public abstract class TelviRixCustomMeasurementTabularResult : TelviRixCustomMeasurementResult
    {
        /// <summary>
        /// Unlike the scalar and XY results, data is held in a settable property rather than
        /// produced by a GetData call.
        /// </summary>
        public sealed override CustomComputeType ComputeType => CustomComputeType.DataTable;

        /// <summary>
        /// The table data for the result.
        /// </summary>
        public ProcessedTabularData Data
        {
            get;
            set;
        }

        /// <summary>
        /// Column labels for the table; each element in the array will represent the label for that column.
        /// </summary>
        public abstract string[] ColumnLabels { get; }
    }
}
