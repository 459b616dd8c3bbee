using System;
using System.ComponentModel;

namespace DalleVex.API
{
    /// <summary>
    /// Unit settings.
    /// </summary>
    public interface IUnitSettings
    {
        /// <summary>
        /// Value text without the unit.
        /// </summary>
        string TextWithoutUnit
        {
            // Text and IsLogUnit change when Unit changes.
            get;
        }

        /// <summary>
        /// Value text with the reference value.
        /// </summary>
        string TextWithReferenceValue
        {
            get;
        }

        /// <summary>
        /// Unit.
        /// </summary>
        string Unit
        {
            get;
            // Valid values are listed in UnitList.
            set;
        }

        /// <summary>
        /// Array of available units.
        /// </summary>
        string[] UnitList
        {
            // The valid choices for Unit.
            get;
        }

        /// <summary>
        /// Occurs when the unit changes.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        event EventHandler UnitChanged;

        /// <summary>
        /// Determines if the unit is logarithmic.
        /// </summary>
        bool IsLogUnit
        {
            // Tells whether values in the current unit are logarithmic.
            get;
        }
    }
}
