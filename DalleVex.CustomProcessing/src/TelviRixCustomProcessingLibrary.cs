using System;
using System.Reflection;

namespace DalleVex.CustomProcessing
{
    /// <summary>
    /// Library for use in custom processing plugins.
    /// </summary>
    public static class TelviRixCustomProcessingLibrary
    {
        /// <summary>
        /// Stays null until Initialize is called by the host.
        /// </summary>
        private static Func<string, string, string> _lookupUnit;

        /// <summary>
        /// Returns an empty string instead of failing when no lookup delegate has been supplied.
        /// </summary>
        public static string LookupUnit(string unitText, string unitType)
        {
            if (_lookupUnit == null)
                return string.Empty;
            else
                return _lookupUnit(unitText, unitType);
        }

        /// <summary>
        /// The version of the TelviRixCustomProcessing DLL - can be used to determine the version of the plugin SDK.
        /// </summary>
        public static Version LibraryVersion
        {
            get
            {
                // Reads the version of the assembly that contains this class, so it reflects this
                // DLL rather than the calling plug-in.
                Assembly assembly = Assembly.GetAssembly(typeof(TelviRixCustomProcessingLibrary));
                return assembly.GetName().Version;
            }
        }

        /// <summary>
        /// The minimum TelviRix version that the latest plugin SDK supports.
        /// </summary>
        public static Version MinTelviRixVersion => new Version(4, 3, 0, 0);

        /// <summary>
        /// Internal so only this assembly can install the unit lookup; a later call replaces the
        /// earlier delegate.
        /// </summary>
        internal static void Initialize(Func<string, string, string> lookupDel)
        {
            _lookupUnit = lookupDel;
        }

        /// <summary>
        /// This is the predefined type string to be used when TelviRix has to provide a channel object.
        /// This string should be used as the value for TypeString attribute tags.
        /// </summary>
        public const string PropertyTypeInputChannel = "InputChannel";

        /// <summary>
        /// This is the predefined type string to be used when TelviRix has to select an output channel object.
        /// This string should be used as the value for TypeString attribute tags.
        /// </summary>
        public const string PropertyTypeOutputChannel = "OutputChannel";
    }
}
