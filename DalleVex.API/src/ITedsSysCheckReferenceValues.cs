using System;

namespace DalleVex.API
{
    /// <summary>
    /// TEDS system check reference values.
    /// </summary>
    public interface ITedsSysCheckReferenceValues
    {
        /// <summary>
        /// Array of field names.
        /// </summary>
        string[] FieldNames
        {
            // Each name here is a valid argument to GetReferenceValue.
            get;
        }

        /// <summary>
        /// Gets the reference value of a field.
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns>Reference value.</returns>
        double GetReferenceValue(string fieldName);
    }
}
