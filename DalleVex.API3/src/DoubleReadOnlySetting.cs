/*
 * Wraps an IDoubleReadOnlySetting for COM. It exposes a numeric value and its text forms in the
 * current unit or a named one, along with the unit list and state flags. Unit is the one writable
 * member, and Value and Text have getters only. GetValue and GetText take a unit string and leave
 * the conversion to the inner object. String arrays such as Values and UnitList are returned as
 * the inner object hands them back.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DoubleReadOnlySetting
    {
        /// <summary>
        /// The inner setting. Every member is a straight pass-through to it.
        /// </summary>
        internal IDoubleReadOnlySetting Instance { get; private set; }
        internal DoubleReadOnlySetting(IDoubleReadOnlySetting instance)
        {
            Instance = instance;
        }
        public double Value
        {
            get
            {
                return (double)Instance.Value;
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
        /// The parameter named Unit shadows the Unit property inside this method, so the argument
        /// is passed on, not the current unit.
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
            // This is the only write path in the class. Text, TextWithoutUnit and GetText results
            // all come from the inner object afterwards.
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
