/*
 * Presents a floating-point state variable as a whole-number setting with a fixed range of 0 to
 * int.MaxValue. Reads truncate the double toward zero, and writes store the integer as a double
 * straight into the variable. Text goes through IntSetting.ParseString in decimal mode.
 */
namespace DalleVex.FenmeVio.UserModel
{
    using DalleVex.API;
    using DalleVex.FenmeVio.UserModelServices;
    using static DalleVex.Common.InvokeServices;
    using DalleVex.Om.Common;
    using DalleVex.Om.StatebaseServices;
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    public class TransitionsSetting : Setting, IMinMaxIntSetting
    {
        private IDoubleKind_ReadWrite _doubleVar;

        public TransitionsSetting(IDoubleKind_ReadWrite sv)
            : base(sv)
        {
            _doubleVar = sv;
        }

        public System.Windows.Input.ICommand IncrementCommand { get; }

        public System.Windows.Input.ICommand DecrementCommand { get; }

        public override string Text
        {
            get
            {
                // Text uses the invariant culture, so no group separators or culture-specific
                // digits appear.
                return Value.ToString(CultureInfo.InvariantCulture);
            }
            set
            {
                DoInvoke(() =>
                {
                    TrySetValue(() =>
                    {
                        if (string.IsNullOrEmpty(value))
                        {
                            OnTextChanged(this, EventArgs.Empty);
                            return;
                        }

                        Value = IntSetting.ParseString(value, false);
                    });
                });
            }
        }
        protected override void AddStatebaseChange(object newValue, IList<StatebaseChange> changes)
        {
            // newValue must be a boxed double, because the unboxing cast fails for a boxed int.
            // The change is added even when the value is unchanged.
            changes.Add(new ScalarChange(StateVariable, (double)newValue));
        }

        public override string[] Values
        {
            get
            {
                return new string[] { Text };
            }
        }

        public string FieldType => string.Empty;

        public int Value
        {
            get
            {
                // The cast truncates toward zero, so 3.9 reads as 3 and -2.5 reads as -2.
                return DoInvoke(() => { return (int)_doubleVar.Value; });
            }
            set
            {
                DoInvoke(() =>
                {
                    // Writes the variable directly rather than through a committed statebase
                    // change.
                    return _doubleVar.Value = value;
                });
            }
        }

        public int Maximum => int.MaxValue;

        public int Minimum => 0;

        public event EventHandler RangeChanged;

        private void OnRangeChanged()
        {
            if (RangeChanged != null)
            {
                RangeChanged(this, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The variable reference is cleared only after the base disposal has unsubscribed from
            // the same variable.
            base.Dispose(disposing);
            _doubleVar = null;
        }
    }
}
