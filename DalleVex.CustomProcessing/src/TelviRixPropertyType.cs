using System;
using System.Drawing.Drawing2D;

//******* DO NOT MODIFY OR DELETE THIS FILE *******

namespace DalleVex.CustomProcessing
{
    /// <summary>
    /// DO NOT MODIFY OR DELETE THIS FILE
    /// This enumeration is used to set the types in the settings/properties of a custom object.
    /// </summary>
    public static class TelviRixPropertyType
    {
        /// <summary>
        /// A texbox.
        /// </summary>
        public const String String = "String";

        /// <summary>
        /// A textbox with a path.
        /// </summary>
        public const String PathString = "PathString";

        /// <summary>
        /// A drop down combo box with project items.
        /// </summary>
        public const String ProjectItemString = "ProjectItemString";

        //! DO NOT REMOVE OR CHANGE PROPERTY
        /// <summary>
        /// An integer.
        /// </summary>
        public const String Integer = "Integer";

        /// <summary>
        /// An checkbox.
        /// </summary>
        public const String Boolean = "Boolean";

        /// <summary>
        /// A textbox.
        /// </summary>
        public const String Double = "Double";

        /// <summary>
        /// A dropdo wn of strings.
        /// </summary>
        public const String Enum = "Enum";

        /// <summary>
        /// Gets a type used for a series of checkboxes.
        /// </summary>
        public const String BooleanArray = "BooleanArray";

        /// <summary>
        /// An input instrument of the custom plugin.
        /// </summary>
        public const String InputChannel = "InputChannel";

        /// <summary>
        /// An output instrument of the custom plugin.
        /// </summary>
        public const String OutputChannel = "OutputChannel";
    }
}
