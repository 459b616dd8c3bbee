using System;

namespace DalleVex.API
{
    /// <summary>
    /// TEDS system check results.
    /// </summary>
    public interface ITedsSysCheckResults
    {
        /// <summary>
        /// Pass-fail status of the system check.
        /// </summary>
        bool Passed
        {
            // Overall result; per-field detail comes from the two Get methods below.
            get;
        }

        /// <summary>
        /// Array of field names.
        /// </summary>
        string[] FieldNames
        {
            // Each name here is a valid argument to both GetReferenceValue and GetMeasuredValue.
            get;
        }

        /// <summary>
        /// Gets the reference value of a field.
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns>Reference value.</returns>
        double GetReferenceValue(string fieldName);

        /// <summary>
        /// Gets the measured value of a field.
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns>Measured value.</returns>
        double GetMeasuredValue(string fieldName);
    }
}
