using System;
using System.Management;

namespace DalleVex.Om.Common
{
    /// <summary>Reads what Windows knows of an installed, signed device driver (through WMI).</summary>
    public static class WindowsSignedDriverHelper
    {
        /// <summary>
        /// The version of the signed driver of the device with this name from this provider; null
        /// when no such driver is installed or the system cannot be asked (WMI is Windows-only).
        /// </summary>
        public static string GetDriverVersion(string deviceName, string driverProvider)
        {
            string query = "SELECT DriverVersion FROM Win32_PnPSignedDriver WHERE DeviceName = '" + Escape(deviceName)
                           + "' AND DriverProviderName = '" + Escape(driverProvider) + "'";
            try
            {
                using (var searcher = new ManagementObjectSearcher(query))
                {
                    foreach (ManagementBaseObject driver in searcher.Get())
                    {
                        string version = driver["DriverVersion"] as string;
                        if (!string.IsNullOrEmpty(version))
                            return version;
                    }
                }
            }
            catch (Exception ex) when (ex is ManagementException || ex is PlatformNotSupportedException || ex is TypeInitializationException || ex is NotImplementedException || ex is System.Runtime.InteropServices.COMException)
            {
                return null;
            }
            return null;
        }

        /// <summary>Escapes a value for a WQL string literal.</summary>
        private static string Escape(string value)
        {
            return (value ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
        }
    }
}
