using System;

namespace DalleVex.EDID
{
    /// <summary>
    /// A finding about an EDID that does not stop it from being read or written, such as a wrong
    /// checksum or a value outside what the standard allows.
    /// </summary>
    public class EdidValidationWarning : Exception
    {
        public EdidValidationWarning(string propertyName, string warningMessage) : base(warningMessage)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; }

        public string WarningMessage => Message;
    }
}
