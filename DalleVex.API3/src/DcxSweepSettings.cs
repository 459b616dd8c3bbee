using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents the DCX port sweep values
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class DcxSweepSettings
    {
        /// <summary>
        /// The wrapped sweep port settings.
        /// </summary>
        internal IDcxSweepSettings Instance { get; }

        internal DcxSweepSettings(IDcxSweepSettings instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Gets or sets the DCX Digital Port table
        /// </summary>
        public byte[] PortTable
        {
            // The array is passed in both directions without a copy or a length check here.
            get { return Instance.PortTable; }
            set { Instance.PortTable = value; }
        }

        /// <summary>
        /// Gets whether the port is enabled within the sweep
        /// </summary>
        /// <param name="port">The port to query</param>
        /// <returns>bool indicating state</returns>
        public bool GetPortEnable(DcxPort port)
        {
            return Instance.GetPortEnable((DalleVex.API.DcxPort)port);
        }

        /// <summary>
        /// Sets whether the port is enabled within the sweep
        /// </summary>
        /// <param name="port">The port to set</param>
        /// <param name="state">bool indicating state</param>
        public void SetPortEnable(DcxPort port, bool state)
        {
            // Enabling a port is separate from filling its table entries.
            Instance.SetPortEnable((DalleVex.API.DcxPort)port, state);
        }

        /// <summary>
        /// Gets the indexed port entry within the data table
        /// </summary>
        /// <param name="port">The DcxPort in the table to access</param>
        /// <param name="index">The index value</param>
        /// <returns>The byte corresponding to the indexed value</returns>
        public byte GetPortEntry(DcxPort port, int index)
        {
            // The index is forwarded without a bounds check.
            return Instance.GetPortEntry((DalleVex.API.DcxPort)port, index);
        }

        /// <summary>
        /// Sets the indexed port byte value within the data table
        /// </summary>
        /// <param name="port">The DcxPort in the table to access</param>
        /// <param name="index">The index value</param>
        /// <param name="value">The byte to set</param>
        public void SetPortEntry(DcxPort port, int index, byte value)
        {
            // The index and value are forwarded without validation.
            Instance.SetPortEntry((DalleVex.API.DcxPort)port, index, value);
        }
    }
}
