using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents the TEDS SysCheck results after comparing with reference values.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class TedsSysCheckResults
    {
        /// <summary>
        /// Results are read from the inner object on every access.
        /// </summary>
        internal ITedsSysCheckResults Instance { get; }

        internal TedsSysCheckResults(ITedsSysCheckResults instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Returns the TEDS SysCheck result after comparing with reference values.
        /// </summary>
        /// <value>
        ///   <c>true</c> if passed otherwise, <c>false</c>.
        /// </value>
        public bool Passed
        {
            get { return Instance.Passed; }
        }

        /// <summary>
        /// Gets a list of the field names supported by TEDS SysCheck.
        /// </summary>
        /// <value>
        /// The field names.
        /// </value>
        public string[] FieldNames
        {
            get { return Instance.FieldNames; }
        }

        /// <summary>
        /// Gets the reference value for the given field name. Only field names that are supported by TEDS
        /// SysCheck may be read: frequency, frequencyHigh, frequencyLow, sensitivity, ieeePressureLevel
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns>The reference value for the field.</returns>
        public double GetReferenceValue(string fieldName)
        {
            // Reference and measured values for the same field name can be compared to see why
            // Passed is false.
            return Instance.GetReferenceValue(fieldName);
        }

        /// <summary>
        /// Gets the currently measured value for the given field name. Only field names that are supported by TEDS
        /// SysCheck may be read: frequency, frequencyHigh, frequencyLow, sensitivity, ieeePressureLevel
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns>The measured value for the field.</returns>
        public double GetMeasuredValue(string fieldName)
        {
            // Accepts only the field names listed in FieldNames; the name goes through unchecked.
            return Instance.GetMeasuredValue(fieldName);
        }


    }
}
