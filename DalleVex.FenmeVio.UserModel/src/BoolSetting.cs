/*
 * Exposes a boolean state variable as a setting that can be read and written either as a bool or
 * as one of two configurable strings. Reads of Value go through DoInvoke. Writes go through
 * DoInvoke and TrySetValue, skip unchanged values, consult OnBeforeValueChanged, and then call a
 * set delegate that by default commits a ScalarChange through OmManager. AddStatebaseChange
 * instead adds a pending value to a batch of changes the caller is building. Values exposes the
 * two strings, optionally sorted.
 */
using System;
using System.Collections.Generic;

using IBoolKind = DalleVex.Om.Common.IBoolKind_ReadWrite;
using IBoolKind_Ro = DalleVex.Om.Common.IBoolKind_ReadOnly;

using DalleVex.API;
using static DalleVex.Common.InvokeServices;

using DalleVex.Om.StatebaseServices;
using DalleVex.FenmeVio.State.Facade;

namespace DalleVex.FenmeVio.UserModel
{
    [CLSCompliant(true)]
    public class BoolSetting : Setting, FenmeVio.UserModelServices.IBoolSetting
    {
        private readonly IBoolKind_Ro _boolVar;
        /// <summary>
        /// Applies a new value to the variable; when no delegate is supplied this is
        /// DefaultSetValue.
        /// </summary>
        private readonly Action<bool> _setValueForReadOnlyVar;

        private readonly string _trueString;
        private readonly string _falseString;

        private readonly string[] _trueFalseValues;

        public BoolSetting(IBoolKind sv)
            : this(sv, Boolean.TrueString, Boolean.FalseString) { }

        /// <summary>
        /// Passes a null set delegate, so writes through this overload use DefaultSetValue.
        /// </summary>
        public BoolSetting(IBoolKind sv, string trueString, string falseString, bool sortValues = false)
            : this(sv, null, trueString, falseString, sortValues)
        {
        }
        public BoolSetting(IBoolKind_Ro sv, Action<bool> setFunc, string trueString = null, string falseString = null, bool sortValues = false)
            : base(sv)
        {
            _boolVar = sv;
            _setValueForReadOnlyVar = setFunc ?? DefaultSetValue;
            // Null strings fall back to bool.ToString, giving "True" and "False".
            _trueString = trueString ?? true.ToString();
            _falseString = falseString ?? false.ToString();

            List<string> values = new List<string>();
            values.Add(_trueString);
            values.Add(_falseString);
            // Sorting only reorders Values; Text still maps through the two fields. For example,
            // "On" and "Off" come out as "Off", "On".
            if (sortValues)
                values.Sort();
            _trueFalseValues = values.ToArray();
        }

        /// <summary>
        /// A method that handles the actual setting of the value for an
        /// Fenmevio state variable. This is the setFunc provided to the ReadOnly
        /// subclass of Setting. Defaults to simply setting the value like all
        /// other state variables.
        /// </summary>
        /// <param name="newValue">New value to apply</param>
        private void DefaultSetValue(bool newValue)
        {
            List<StatebaseChange> changes = new List<StatebaseChange>();
            // When the value is already equal, the list stays empty but is still passed to
            // CommitMultipleChanges.
            if (_boolVar.Value != newValue)
            {
                changes.Add(new ScalarChange(_boolVar, newValue));
            }

            OmManager.Instance.CommitMultipleChanges(changes, false);
        }

        /// <summary>
        /// Overridden to allow easy transition of boolStateVariable changes to statebase changes
        /// </summary>
        /// <param name="newValue">Current value to be changed</param>
        /// <param name="changes">List of statebase changes currently being compiled</param>
        protected override void AddStatebaseChange(object newValue, IList<StatebaseChange> changes)
        {
            // Uses object Equals on the boxed bool, so only a bool that differs from the current
            // value adds a change.
            if (!Value.Equals(newValue))
            {
                changes.Add(new ScalarChange(StateVariable, newValue));
            }
        }

        #region Implementation of IListSetting

        /// <inheritdoc />
        public override string[] Values { get { return _trueFalseValues; } }

        /// <inheritdoc />
        public override string Text
        {
            get { return (Value ? _trueString : _falseString); }
            set
            {
                // Matching ignores case and culture, so "TRUE" selects true. The true string is
                // tested first, so it wins if both strings match. Any other input throws
                // InvalidSettingFormat.
                if (String.Compare(value, _trueString, StringComparison.InvariantCultureIgnoreCase) == 0)
                    Value = true;
                else if (String.Compare(value, _falseString, StringComparison.InvariantCultureIgnoreCase) == 0)
                    Value = false;
                else
                    throw ApiExtensions.MakeException(APError.InvalidSettingFormat);
            }
        }

        /// <inheritdoc />
        public bool Value
        {
            get { return DoInvoke(() => _boolVar.Value); }
            set
            {
                DoInvoke(() =>
                                      TrySetValue(() =>
                                                      {
                                                          // Rereads the current value inside the invoked
                                                          // action, so an equal value never reaches
                                                          // OnBeforeValueChanged or the set delegate.
                                                          if (value != Value)
                                                          {
                                                              // A true result from OnBeforeValueChanged skips the
                                                              // write entirely.
                                                              if (!OnBeforeValueChanged())
                                                              {
                                                                  _setValueForReadOnlyVar(value);
                                                              }
                                                          }
                                                      }));
            }
        }

        public override string ToString()
        {
            // Uses bool.ToString rather than the custom strings, so this can differ from Text.
            return Value.ToString();
        }

        #endregion
    }
}
