using FenmeVio.UiModel.Common;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// A variable as the variables view lists it: its name, its value now, and the reference
    /// that puts it into a text or path.
    /// </summary>
    public class VariableModel : DisposableNotifiableBase
    {
        private string _name;
        private string _value;

        public VariableModel(string name, string value)
        {
            _name = name;
            _value = value;
        }

        public string Name
        {
            get { return _name; }
            set
            {
                if (SetValue(ref _name, value))
                {
                    RaisePropertyChanged(nameof(Reference));
                }
            }
        }

        public string Value
        {
            get { return _value; }
            set { SetValue(ref _value, value); }
        }

        /// <summary>How a text refers to the variable: $(Name).</summary>
        public string Reference
        {
            get { return "$(" + Name + ")"; }
        }
    }
}
