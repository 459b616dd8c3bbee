/*
 * Wraps an integer state variable as an editable setting with text, optional hex display, and
 * increment and decrement commands. Writes go through a setter delegate: either one supplied by
 * the caller, or DefaultSetValue, which commits a scalar change through OmManager. Text is parsed
 * by ParseString, which TransitionsSetting also calls. Every text or step change re-evaluates the
 * commands' can-execute state, so bound controls enable or disable at the range limits.
 */
namespace DalleVex.FenmeVio.UserModel
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text.RegularExpressions;
    using DalleVex.API;
    using DalleVex.FenmeVio.State.Facade;
    using DalleVex.FenmeVio.UserModelServices;
    using DalleVex.Common;
    using global::FenmeVio.UiModel.Commands;
    using static DalleVex.Common.InvokeServices;
    using DalleVex.Core;
    using DalleVex.Core.Services;
    using DalleVex.Om.Common;
    using DalleVex.Om.StatebaseServices;

    public class IntSetting : Setting, IIntSetting
    {
        /// <summary>
        /// The read-only view is enough for reading; range limits and FieldType are only available
        /// when it also implements IIntKind_ReadWrite.
        /// </summary>
        private readonly IIntKind_ReadOnly _intSv;
        private readonly Action<int> _setValue;
        private readonly bool _displayHex;
        private readonly byte _numHexDigits;

        public IntSetting(IIntKind_ReadWrite sv)
            : this(sv, false)
        { 
        }

        public IntSetting(IIntKind_ReadWrite sv, bool displayHex, byte numHexDigits = 2)
            : this(sv, null, displayHex, numHexDigits)
        {
        }

        public IntSetting(IIntKind_ReadOnly sv, Action<int> setVal, bool displayHex = false, byte numHexDigits = 2)
            : base(sv)
        {
            _intSv = sv;
            _displayHex = displayHex;
            _numHexDigits = numHexDigits;

            IncrementCommand = new BasicCommand(Increment, IncrementCommandCanExecute);
            DecrementCommand = new BasicCommand(Decrement, DecrementCommandCanExecute);
            // A null setter falls back to DefaultSetValue, so plain read-write variables need no
            // custom write path.
            _setValue = setVal ?? DefaultSetValue;
        }

        public override bool IsEnabled
        {
            get
            {
                return base.IsEnabled;
            }
        }

        private void DefaultSetValue(int newValue)
        {
            var changes = new List<StatebaseChange>();

            // Only a differing value adds a change; an equal value still commits an empty change
            // list.
            if (!_intSv.Value.Equals(newValue))
            {
                changes.Add(new ScalarChange(_intSv, newValue));
            }

            OmManager.Instance.CommitMultipleChanges(changes, false);
        }


        public System.Windows.Input.ICommand IncrementCommand { get; }


        public System.Windows.Input.ICommand DecrementCommand { get; }

        /// <summary>
        /// The casts rely on both commands being the BasicCommand instances that the constructor
        /// creates.
        /// </summary>
        private void UpdateCommandsCanExecute()
        {
            if (IncrementCommand != null)
            {
                ((BasicCommand)IncrementCommand).RaiseCanExecuteChanged();
            }

            if (DecrementCommand != null)
            {
                ((BasicCommand)DecrementCommand).RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// A text change can move the value across a limit, so command availability is re-evaluated
        /// after each one.
        /// </summary>
        protected internal override void OnTextChanged(object sender, EventArgs e)
        {
            base.OnTextChanged(sender, e);
            UpdateCommandsCanExecute();
        }

        protected virtual void Increment()
        {
            // Reads the current value and writes one more through the setter delegate, then raises
            // the text change explicitly so displays re-read the new value.
            Value++;
            UpdateCommandsCanExecute();
            OnTextChanged(this, EventArgs.Empty);
        }

        protected virtual bool CanExecute(bool increment)
        {
            return increment ? IncrementCommandCanExecute() : DecrementCommandCanExecute();
        }

        private bool IncrementCommandCanExecute()
        {
            var ivf = _intSv as IIntKind_ReadWrite;
            // Incrementing is allowed below Max, and always allowed when there is no Max or the
            // variable is only read-only. At Max it is refused; for example, Max 10 with Value 10
            // returns false.
            if (ivf != null && ivf.Max.HasValue && Value < ivf.Max.Value)
            {
                return true;
            }

            if (ivf?.Max == null)
            {
                return true;
            }
            else
            {
                return false;
            }
            
        }

        protected virtual void Decrement()
        {
            Value--;
            UpdateCommandsCanExecute();
            OnTextChanged(this, EventArgs.Empty);
        }
        private bool DecrementCommandCanExecute()
        {
            IIntKind_ReadWrite ivf = _intSv as IIntKind_ReadWrite;
            // Mirrors the increment check: allowed above Min or when there is no Min, refused at
            // or below Min.
            if (ivf != null && ivf.Min != null)
            {
                int v = Value;
                int r = ivf.Min.Value;
                if (v > r)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        public override string Text
        {
            get
            {
                if (_displayHex)
                {
                    // Hex text is zero-padded to the configured digit count; for example, Value 10
                    // with two digits gives "0A" and with four gives "000A".
                    return Value.ToString($"X{_numHexDigits}");
                }
                return Value.ToString();
            }
            set
            {
                DoInvoke(() =>
                {
                    TrySetValue(() =>
                    {
                        // Empty text leaves the value alone and raises TextChanged, so bound
                        // displays re-read the current text.
                        if (string.IsNullOrEmpty(value))
                        {
                            OnTextChanged(this, EventArgs.Empty);
                            return;
                        }

                        _setValue(ParseString(value, _displayHex, MakeParseException));
                    });
                });
            }
        }

        protected virtual Exception MakeParseException()
        {
            // Returning null makes ParseString fall back to the default parse error; subclasses
            // can override this to supply a more specific exception.
            return null;
        }

        private static Exception MakeDefaultParseException()
        {
            return CoreError.ParseError.MakeException().ToAPException();
        }

        /// <summary>
        /// Parses a string into an integer.  Throws an aceptable exception if the parse fails.
        /// </summary>
        /// <param name="strVal">A string to parse.</param>
        /// <param name="displayHex">Whether the display mode is in hex. Will parse to hex if true.</param>
        /// <param name="makeException">An optional method to make a more specific exception.</param>
        /// <returns>The interger value.</returns>
        public static int ParseString(string strVal, bool displayHex, Func<Exception> makeException = null)
        {
            int val;
            NumberStyles style;
            if (displayHex)
            {
                // In hex mode, any character outside 0-9, a-f and A-F is rejected with
                // InvalidParameter before parsing. That includes a sign, a 0x prefix or spaces.
                var regex = new Regex(@"[^0-9a-fA-F]");
                if (regex.Matches(strVal).Count != 0)
                {
                    throw ApiExtensions.MakeException(APError.InvalidParameter);
                }

                style = NumberStyles.HexNumber;
            }
            else
            {
                style = NumberStyles.Integer;
            }

            // Decimal parsing allows surrounding spaces and a leading sign in the current culture.
            // Hex parsing reads up to eight digits as a 32-bit pattern, so "FF" gives 255 and
            // "FFFFFFFF" gives -1. Text out of range fails here.
            if (int.TryParse(strVal, style, null, out val))
            {
                return val;
            }

            // The custom exception is used when the delegate exists and returns non-null;
            // otherwise the default parse error is thrown.
            Exception ex = makeException?.Invoke() ?? MakeDefaultParseException();
            throw ex;
        }

        public string FieldType
        {
            get
            {
                var fieldType = _intSv as IIntKind_ReadWrite;
                // Read-only variables report an empty field type.
                return fieldType == null ? string.Empty : fieldType.FieldType;
            }
        }

        /// <summary>
        /// Setting or setting value.
        /// </summary>
        /// <value>
        /// Value of the setting in the int form
        /// </value>
        public virtual int Value
        {
            get
            {
                return DoInvoke(() => { return _intSv.Value; });
            }
            set
            {
                DoInvoke(() =>
                        {
                            TrySetValue(() => { _setValue(value); });
                        });
            }
        }

        protected override void AddStatebaseChange(object newValue, IList<StatebaseChange> changes)
        {
            // newValue is compared as an object, so only a boxed int equal to the current value
            // counts as unchanged; anything else adds a change.
            if (!Value.Equals(newValue))
            {
                changes.Add(new ScalarChange(StateVariable, newValue));
            }
        }

        public override string[] Values
        {
            get
            {
                // An integer setting has no fixed choices, so its only listed value is its current
                // text.
                return new string[] { Text };
            }
        }
    }
}
