using System;

namespace DalleVex.FenmeVio.UserModelServices
{
    /// <summary>
    /// Object that can carry a warning for the user, e.g. a setting whose value points at nothing.
    /// </summary>
    public interface IWarning
    {
        bool HasWarning { get; }

        /// <summary>The warning text, empty when there is none.</summary>
        string Warning { get; }

        event EventHandler WarningChanged;
    }
}
