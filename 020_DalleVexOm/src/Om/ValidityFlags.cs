using System;

namespace DalleVex.Om
{
    /// <summary>Why a measurement context cannot run; None when it can.</summary>
    [Flags]
    public enum ContextValidityFlags
    {
        None = 0,
        /// <summary>The measurement has no results to show.</summary>
        NoResults = 1,
    }

    /// <summary>Why a result is not valid.</summary>
    [Flags]
    public enum ResultValidityFlags
    {
        None = 0,
        /// <summary>The DCX is not online.</summary>
        DcxNotOnline = 1,
    }
}
