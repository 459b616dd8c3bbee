using System;
using System.Drawing.Drawing2D;

//******* DO NOT MODIFY OR DELETE THIS FILE *******

namespace DalleVex.CustomProcessing
{
    /// <summary>
    /// Contains the values and channel names of processed scalar results.
    /// <seealso cref="TelviRixComputeScalarDerivedResult.Compute"/>
    /// <seealso cref="TelviRixComputeTabularDerivedFromScalarResult.Compute"/>
    /// </summary>
    [Serializable]
    public struct ProcessedScalarData
    {
        /// <summary>
        /// The scalar result values. Length must match the length of input data.
        /// </summary>
        public readonly double[] Values;

        /// <summary>
        /// The scalar result channel names. Length must match the length of input data. Set to null to use incoming channel names.
        /// </summary>
        public readonly string[] ChannelNames;

        /// <summary>
        /// Compute the processed scalar results.
        /// </summary>
        public ProcessedScalarData(
            double[] values,
            string[] channelNames = null
        )
        {
            // The array reference is stored as passed with no length check, so a length mismatch
            // with the input is not caught here.
            Values = values;
            // Null is kept as is and means the incoming channel names are used.
            ChannelNames = channelNames;
        }
    }
}
