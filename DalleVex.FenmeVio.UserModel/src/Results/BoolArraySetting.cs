/*
 * Wraps a custom-processing bool-array state variable as a setting. When the array is a channel
 * selector, its length comes from the signal path setup: the trace count of input 0, or the number
 * of output channels. The constructor subscribes OnTextChanged to the matching count, so the text
 * refreshes when the count changes, and Dispose removes both subscriptions. Text renders the set
 * indices as a labelled range string, and its setter does nothing. Edits therefore go through
 * BoolValues, SetValue or a batched change, and each of these builds a new array value and assigns
 * it whole.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.CustomProcessing;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public class BoolArraySetting : Setting, DalleVex.FenmeVio.UserModelServices.IBoolArraySetting
    {
        private readonly ICustomKind_ReadWrite<CustomProcessingBoolArray> _boolArrayVar;
        /// <summary>
        /// Supplies the channel counts that input and output selectors use as their length.
        /// </summary>
        private readonly ISignalPathSetupStateVars _setup;

        internal BoolArraySetting(ICustomKind_ReadWrite<CustomProcessingBoolArray> sv, string propertyName, ISignalPathSetupStateVars setup) 
            : base(sv)
        {
            _boolArrayVar = sv;
            PropertyName = propertyName;
            _setup = setup;
            // The subscription is chosen once, from the array's flags at construction. An array
            // that is neither kind subscribes to nothing, although Dispose still removes both
            // handlers.
            if (sv.Value.IsInputChannels)
                _setup.Inputs(0).NumTraces.ValueChanged += OnTextChanged;
            else if (sv.Value.IsOutputChannels)
                _setup.NumOutputChannels.ValueChanged += OnTextChanged;
        }

        protected override void Dispose(bool disposing)
        {
            _setup.Inputs(0).NumTraces.ValueChanged -= OnTextChanged;
            _setup.NumOutputChannels.ValueChanged -= OnTextChanged;
            base.Dispose(disposing);
        }

        public string PropertyName { get; private set; }

        public int Count
        {
            get
            {
                // Selectors take their count from the setup, which can differ from the stored
                // array's length. Any other array reports its own Count.
                return InvokeServices.DoInvoke(() => IsInputChannelSelector
                    ? _setup.Inputs(0).NumTraces.Value
                    : (IsOutputChannelSelector ? _setup.NumOutputChannels.Value : _boolArrayVar.Value.Count));
            }
        }

        public bool IsInputChannelSelector
        {
            get { return InvokeServices.DoInvoke(() => _boolArrayVar.Value.ArrayType == TelviRixCustomProcessingLibrary.PropertyTypeInputChannel); }
        }

        public bool IsOutputChannelSelector
        {
            get { return InvokeServices.DoInvoke(() => _boolArrayVar.Value.ArrayType == TelviRixCustomProcessingLibrary.PropertyTypeOutputChannel); }
        }
           
        private static string GetLabel(CustomProcessingBoolArray boolArray, int index)
        {
            // Passes a fallback that builds a named-input-channel string from the 1-based channel
            // number, so index 0 yields the resource formatted with 1.
            return boolArray.GetLabel(index, i => ResourceService.GetString(ResourceString.NamedInputChannel, (i + 1)));
        }

        public bool[] BoolValues
        {
            get { return InvokeServices.DoInvoke(() => _boolArrayVar.Value.Values); }
            // Update derives a new array value from the given bools, and that value replaces the
            // variable's value instead of the current one being changed in place.
            set { InvokeServices.DoInvoke(() => _boolArrayVar.Value = _boolArrayVar.Value.Update(value)); }
        }

        public void SetValue(int index, bool b)
        {
            // Follows the same replace-the-whole-value pattern for a single index.
            InvokeServices.DoInvoke(() => _boolArrayVar.Value = _boolArrayVar.Value.SetBoolValue(index, b));
        }

        public override string Text
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                                                   {
                                                       var boolArray = _boolArrayVar.Value;
                                                       // Indices at or beyond the stored Values length
                                                       // count as unset. If Count is 8 from the setup but
                                                       // only 4 values are stored, indices 4 to 7 read as
                                                       // false and no out-of-range read happens.
                                                       return CoreUtils.FormatRangeString(i => i < boolArray.Values.Length && boolArray.Values[i],
                                                                                                 Count,
                                                                                                 i => GetLabel(boolArray, i),
                                                                                                 ":");
                                                   });
            }
            // Assigning text has no effect.
            set { }
        }

        protected override void AddStatebaseChange(object newValue, IList<StatebaseChange> changes)
        {
            // newValue must be a bool array; any other type makes the cast throw.
            changes.Add(new ScalarChange(_boolArrayVar, _boolArrayVar.Value.Update((bool[]) newValue)));
        }

        public override string[] Values
        {
            get
            {
                return new string[0];
            }
        }
    }
}
