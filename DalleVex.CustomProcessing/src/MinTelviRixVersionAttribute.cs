using System;

namespace DalleVex.CustomProcessing
{
    /// <summary>
    /// Use this attribute to specify the minimum required TelviRix version needed to load a plug-in.
    /// </summary>
    public class MinTelviRixVersionAttribute : Attribute
    {
        /// <summary>
        /// The string must parse as a Version, otherwise the constructor throws; with "4.3" Build
        /// and Revision are both -1.
        /// </summary>
        public MinTelviRixVersionAttribute(string versionString)
        {
            Version ver = new Version(versionString);
            Major = ver.Major;
            Minor = ver.Minor;
            Build = ver.Build;
            Revision = ver.Revision;
        }

        public int Major { get; private set; }
        public int Minor { get; private set; }
        public int Build { get; private set; }
        public int Revision { get; private set; }
    }
}
