using System;
using System.Drawing.Drawing2D;
using System.Linq;

//******* DO NOT MODIFY OR DELETE THIS FILE *******

namespace DalleVex.CustomProcessing
{
    /// <summary>
    /// Contains the values and channel names of processed scalar results.
    /// <seealso cref="TelviRixComputeTabularDerivedFromXyResult.Compute"/>
    /// <seealso cref="TelviRixComputeTabularDerivedFromScalarResult.Compute"/>
    /// </summary>
    [Serializable]
    public struct ProcessedTabularData
    {
        /// <summary>
        /// The tabular data. The indexes are by row then column.
        /// </summary>
        public readonly string[,] Data;

        /// <summary>
        /// The column headers to use in the table view.
        /// </summary>
        public readonly string[] ColumnNames;

        /// <summary>
        /// The within limits flag of each row. Must match with the length of the first dimension 'Data'.
        /// </summary>
        public readonly bool[] WithinLimits;

        /// <summary>
        /// Constructs the processed tabular results.
        /// </summary>
        public ProcessedTabularData(string[,] data, string[] columnNames, bool[] withinLimits)
        {
            if (data == null)
            {
                throw new Exception("Invalid data");
            }
            // GetUpperBound(1)+1 is the column count; for a 3x4 array four names are required. A
            // null array skips this check.
            if (columnNames != null && (columnNames.Length != (data.GetUpperBound(1) + 1)))
            {
                throw new Exception("Number of column names does not match data.");
            }
            Data = data;
            // Null names become an empty array, so readers never see null.
            ColumnNames = columnNames ?? new string[0];
            // Null limits default to true for every row; a 3-row table gets {true,true,true}. A
            // supplied array is not checked against the row count.
            WithinLimits = withinLimits ?? Enumerable.Repeat(true, data.GetUpperBound(0) + 1).ToArray();
        }
    }

}
