/*
 * Wraps an IDoubleSetting for COM, giving the numeric value, its text forms, unit handling and
 * state flags. It matches DoubleReadOnlySetting member for member, except that Value and Text can
 * also be set. A setting can therefore be changed either by number or by a text string that the
 * inner object interprets. Unit, GetValue and GetText let a caller work in a unit other than the
 * current one, and the wrapper does no conversion itself.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DoubleSetting
    {
        internal IDoubleSetting Instance { get; private set; }
        internal DoubleSetting(IDoubleSetting instance)
        {
            Instance = instance;
        }
        public double Value
        {
            get
            {
                return (double)Instance.Value;
            }
            set
            {
                // The number goes straight to the inner setting. This wrapper does no range or
                // unit check.
                Instance.Value = (double)value;
            }
        }
        public string[] ValuesWithReferenceValue
        {
            get
            {
                return Instance.ValuesWithReferenceValue;
            }
        }
        /// <summary>
        /// The Unit argument shadows the Unit property here, so it names the unit to read in. This
        /// wrapper does not set the Unit property.
        /// </summary>
        public double GetValue(string Unit)
        {
            return (double)Instance.GetValue(Unit);
        }
        public string GetText(string Unit)
        {
            return Instance.GetText(Unit);
        }
        public string TextWithoutUnit
        {
            get
            {
                return Instance.TextWithoutUnit;
            }
        }
        public string TextWithReferenceValue
        {
            get
            {
                return Instance.TextWithReferenceValue;
            }
        }
        public string Unit
        {
            get
            {
                return Instance.Unit;
            }
            set
            {
                Instance.Unit = value;
            }
        }
        public string[] UnitList
        {
            get
            {
                return Instance.UnitList;
            }
        }
        public bool IsLogUnit
        {
            get
            {
                return Instance.IsLogUnit;
            }
        }
        public string Text
        {
            get
            {
                return Instance.Text;
            }
            // Text is handed over unparsed. Any parsing or rejection of the string is done by the
            // inner setting.
            set
            {
                Instance.Text = value;
            }
        }
        public string[] Values
        {
            get
            {
                return Instance.Values;
            }
        }
        public bool Active
        {
            get
            {
                return Instance.Active;
            }
        }
        public bool IsEnabled
        {
            get
            {
                return Instance.IsEnabled;
            }
        }
    }
}
