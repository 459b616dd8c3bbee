using System.Drawing.Drawing2D;
//******* DO NOT MODIFY OR DELETE THIS FILE *******

namespace DalleVex.CustomProcessing
{
    /// <summary>
    /// This return value decides what IsPropertyEnabled does: it only has an effect for the two
    /// inactive modes below.
    /// </summary>
    public enum TelviRixPropertyActiveType
    {
        /// <summary>
        /// Default: Property always enabled.
        /// </summary>
        AlwaysEnabled,

        /// <summary>
        /// Gray out (disable) the property control but still displaying it when inactive.
        /// </summary>
        DisabledWhenInactive,

        /// <summary>
        /// Hide the property control when inactive.
        /// </summary>
        InvisibleWhenInactive
    }
}
