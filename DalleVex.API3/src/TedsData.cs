using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents TEDS data on a connected transducer.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class TedsData
    {
        /// <summary>
        /// A read-only view over the inner data; each property fetches from it on every access.
        /// </summary>
        internal ITedsData Instance { get; }

        internal TedsData(ITedsData instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Gets the serial number of the device.
        /// </summary>
        /// <value>
        /// The serial number.
        /// </value>
        public string SerialNumber
        {
            get { return Instance.SerialNumber; }
        }

        /// <summary>
        /// Gets the calibration sensitivity of the device in units of mV/Pa.
        /// </summary>
        /// <value>
        /// The sensitivity in mV/Pa.
        /// </value>
        public double Sensitivity
        {
            // Sensitivity is in mV/Pa; for example 50 mV/Pa is 0.05 V/Pa.
            get { return Instance.Sensitivity; }
        }

        /// <summary>
        /// Gets the calibration frequency of the device in Hz.
        /// </summary>
        /// <value>
        /// The frequency in Hz.
        /// </value>
        public double Frequency
        {
            get { return Instance.Frequency; }
        }

        /// <summary>
        /// Gets the number of field properties in the TEDS data.
        /// </summary>
        /// <value>
        /// The property count.
        /// </value>
        public int PropertyCount
        {
            // PropertyCount should match the lengths of PropertyNames and PropertyValues, which
            // line up by index.
            get { return Instance.PropertyCount; }
        }

        /// <summary>
        /// Gets all the field names in the TEDS data.
        /// </summary>
        public string[] PropertyNames
        {
            get { return Instance.PropertyNames; }
        }

        /// <summary>
        /// Gets all the field values in the TEDS data.
        /// </summary>
        public string[] PropertyValues
        {
            // Values are strings, paired with PropertyNames by position; parse them as needed.
            get { return Instance.PropertyValues; }
        }
    }
}
