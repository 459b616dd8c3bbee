using System.Drawing.Drawing2D;

//******* DO NOT MODIFY OR DELETE THIS FILE *******

namespace DalleVex.CustomProcessing
{
    /// <summary>
    /// The Derived Table Data class should be overridden to complete a custom Derived Table Data that will transform an input XyData first then send the result to an output channel.
    /// Custom derived results are computed as the first processing step on the requested channel.
    /// </summary>
    public abstract class TelviRixComputeTabularDerivedFromXyResult : TelviRixCustomDerivedResult
    {
        /// <summary>
        /// Compute the standard data output.
        /// </summary>
        abstract public ProcessedTabularData Compute(IAPxComputeState state, TelviRixInputXyData inputData);

        /// <summary>
        /// Gets the table column labels.
        /// </summary>
        virtual public string[] ColumnLabels
        {
            // A single default column; overrides should return as many labels as
            // ProcessedTabularData has columns.
            get { return new[] { "Data" }; }
        }

        //! DO NOT REMOVE OR CHANGE VALUE
        /// <summary>
        /// Indicates that this instance is a tabular result.
        /// </summary>
        sealed public override CustomComputeType ComputeType
        {
            get
            {
                // Sealed to DataTable, so the host reads this result as ProcessedTabularData.
                return CustomComputeType.DataTable;
            }
        }
    }

    /// <summary>
    /// Same contract as the Xy tabular variant, but fed with scalar input; the label and type
    /// defaults are copied, so change both classes together.
    /// </summary>
    public abstract class TelviRixComputeTabularDerivedFromScalarResult : TelviRixCustomDerivedResult
    {
        /// <summary>
        /// Compute the standard data output.
        /// </summary>
        abstract public ProcessedTabularData Compute(IAPxComputeState state, TelviRixInputScalarData inputData);

        /// <summary>
        /// Gets the table column labels.
        /// </summary>
        virtual public string[] ColumnLabels
        {
            // A new array is built on each read, so callers can modify it without affecting later
            // reads.
            get { return new[] { "Data" }; }
        }

        //! DO NOT REMOVE OR CHANGE VALUE
        /// <summary>
        /// Indicates that this instance is a tabular result.
        /// </summary>
        sealed public override CustomComputeType ComputeType
        {
            get
            {
                return CustomComputeType.DataTable;
            }
        }
    }

}
