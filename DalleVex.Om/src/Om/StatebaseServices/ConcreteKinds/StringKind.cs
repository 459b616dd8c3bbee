/*
 * A text kind whose value is never null: null becomes the empty text both at construction and on
 * conversion, and other values are turned into text with the invariant culture.
 */
using DalleVex.Om.Common;

namespace DalleVex.Om.StatebaseServices.ConcreteKinds
{
    /// <summary>A text kind. A null value is stored as the empty text.</summary>
    public class StringKind : ScalarKind<string>, IStringKind_ReadWrite
    {
        public StringKind(string name, string defaultValue = "", string[] values = null, string fileFilter = null)
            : base(name, defaultValue ?? string.Empty)
        {
            Values = values;
            FileFilter = fileFilter;
        }

        public string[] Values { get; }

        public string FileFilter { get; }

        protected internal override object ConvertValue(object value)
        {
            // For example, the double 1.5 becomes "1.5" in every locale, and a string is kept as
            // it is.
            return value == null ? string.Empty : value as string ?? System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        protected internal override string ToXmlText()
        {
            return Value;
        }

        protected internal override object FromXmlText(string text)
        {
            return text;
        }
    }
}
