using System;

namespace DalleVex.API
{
    /// <summary>
    /// TEDS data.
    /// </summary>
    public interface ITedsData
    {
        /// <summary>
        /// Serial number.
        /// </summary>
        string SerialNumber
        {
            get;
        }

        /// <summary>
        /// Sensitivity.
        /// </summary>
        double Sensitivity
        {
            get;
        }

        /// <summary>
        /// Frequency.
        /// </summary>
        double Frequency
        {
            get;
        }

        /// <summary>
        /// Number of properties.
        /// </summary>
        int PropertyCount
        {
            // Expected to match the length of PropertyNames and PropertyValues.
            get;
        }

        /// <summary>
        /// Array of property names.
        /// </summary>
        string[] PropertyNames
        {
            // Paired by index with PropertyValues, so both arrays must be read in the same order.
            get;
        }

        /// <summary>
        /// Array of property values.
        /// </summary>
        string[] PropertyValues
        {
            // Values are strings even where numeric; parse them as needed.
            get;
        }
    }
}
