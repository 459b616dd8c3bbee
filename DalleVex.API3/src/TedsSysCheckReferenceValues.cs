using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents TedsSysCheckReferenceValues.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class TedsSysCheckReferenceValues
    {
        /// <summary>
        /// Read-only view; values come from the inner reference object on each call.
        /// </summary>
        internal ITedsSysCheckReferenceValues Instance { get; }

        internal TedsSysCheckReferenceValues(ITedsSysCheckReferenceValues instance)
        {
            Instance = instance;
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
            // The field name goes through as given; use one of the names in FieldNames.
            return Instance.GetReferenceValue(fieldName);
        }
    }
}
