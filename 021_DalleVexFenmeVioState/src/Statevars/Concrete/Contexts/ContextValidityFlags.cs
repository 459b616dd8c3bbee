using System;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Why a measurement cannot run (MeasurementContextKind.ValidFlags); None when it can.</summary>
    [Flags]
    public enum ContextValidityFlags
    {
        None = 0,

        /// <summary>The measurement has no result to show.</summary>
        NoResults = 1,

        /// <summary>An input connector of its signal path is not offered by the instrument.</summary>
        InvalidInputConnector = 2,

        /// <summary>The output connector of its signal path is not offered by the instrument.</summary>
        InvalidOutputConnector = 4,

        /// <summary>The instrument lacks the option the measurement needs (RequiredContextOption).</summary>
        OptionNotInstalled = 8,
    }
}
