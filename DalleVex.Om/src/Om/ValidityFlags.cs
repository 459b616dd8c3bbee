using System;

namespace DalleVex.Om
{
    /// <summary>Why a measurement context cannot run (MeasurementContextKind.ValidFlags); None when it can.</summary>
    [Flags]
    public enum ContextValidityFlags
    {
        None = 0,
        /// <summary>The measurement has no results to show.</summary>
        NoResults = 1,
        /// <summary>An input connector of its signal path is not offered by the instrument.</summary>
        InvalidInputConnector = 2,
        /// <summary>The output connector of its signal path is not offered by the instrument.</summary>
        InvalidOutputConnector = 4,
        /// <summary>The instrument lacks the option the measurement needs (RequiredContextOption).</summary>
        OptionNotInstalled = 8,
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
