using System;
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// The upper or the lower limits of a meter, one per channel (NaN where a channel has none),
    /// held in the meter's channels (<see cref="MeterKind.MeterChannels"/>), and whether they are
    /// applied. Values are read and written in the meter's display unit, or in a unit that is
    /// named; each change of a channel's limit is told with its channel.
    /// </summary>
    public class MeterLimitValueCollection : MarshalByRefObject, IMeterLimit, IDisposable
    {
        private readonly MeterKind _meter;
        private readonly bool _isUpper;
        private readonly ICustomKind_ReadOnly<ReferencedValues> _unitRefs;
        private readonly MeterLimitValue[] _values;
        private bool _passedLimitChecks;

        /// <summary>The limit of one channel.</summary>
        public sealed class MeterLimitValue
        {
            internal MeterLimitValue(int channel, DoubleKind limit)
            {
                Channel = channel;
                Limit = limit;
            }

            public int Channel { get; }

            /// <summary>The limit in the meter's base unit; NaN where the channel has none.</summary>
            public double Value => Limit.Value;

            internal DoubleKind Limit { get; }
        }

        public delegate void LimitValuesChangedHandler(int channel, MeterLimitValue value, bool isUpper);

        internal MeterLimitValueCollection(MeterKind meter, bool isUpper, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
        {
            _meter = meter;
            _isUpper = isUpper;
            _unitRefs = unitRefs;
            _values = Enumerable.Range(0, meter.MeterChannels.Length)
                .Select(ch => new MeterLimitValue(ch, isUpper ? meter.MeterChannels[ch].UpperLimit : meter.MeterChannels[ch].LowerLimit))
                .ToArray();
            foreach (MeterLimitValue value in _values)
                value.Limit.ValueChanged += OnLimitChanged;
            EnabledState.ValueChanged += OnEnabledChanged;
            _meter.Data.ValueChanged += OnReadingChanged;
            _meter.TrackFirstCh.ValueChanged += OnReadingChanged;
            _passedLimitChecks = PassedLimitChecks;
            EnabledSetting = new BoolSetting(EnabledState);
        }

        /// <summary>Whether the limits are applied, as the meter's kind holds it.</summary>
        public BoolKind EnabledState => _isUpper ? _meter.UpperLimitEnabled : _meter.LowerLimitEnabled;

        public BoolSetting EnabledSetting { get; private set; }

        public bool Enabled
        {
            get { return InvokeServices.DoInvoke(() => EnabledState.Value); }
            set { InvokeServices.DoInvoke(() => EnabledState.Value = value); }
        }

        /// <summary>Told with the enabled kind as sender.</summary>
        public event EventHandler EnabledChanged
        {
            add { EnabledState.ValueChanged += value; }
            remove { EnabledState.ValueChanged -= value; }
        }

        public event LimitValuesChangedHandler LimitValuesChanged;

        public event EventHandler PassedLimitChecksChanged;

        public int Count => _values.Length;

        private IReferencedValues Refs => _unitRefs?.Value ?? ReferencedValues.Empty;

        private Unit BaseUnit => _values.Length > 0 ? _values[0].Limit.Unit : Unit.NoUnit;

        private Unit DisplayUnit => _values.Length > 0 && _values[0].Limit.DisplayUnit != null ? _values[0].Limit.DisplayUnit.Value : BaseUnit;

        private Unit ParseUnit(string unit) => string.IsNullOrEmpty(unit) ? DisplayUnit : unit.GetUnitFromStringExact(DisplayUnit);

        /// <summary>A channel's limit in the meter's display unit (NaN: none).</summary>
        public double GetValue(int ch)
        {
            return InvokeServices.DoInvoke(() => Refs.ConvertTo(_values[ch].Value, BaseUnit, DisplayUnit));
        }

        public double GetValue(int ch, string unit)
        {
            return InvokeServices.DoInvoke(() => Refs.ConvertTo(_values[ch].Value, BaseUnit, ParseUnit(unit)));
        }

        public double GetValue(InputChannelIndex ch, string unit) => GetValue((int)ch, unit);

        public double[] GetValues() => Enumerable.Range(0, Count).Select(GetValue).ToArray();

        public double[] GetValues(string unit) => Enumerable.Range(0, Count).Select(ch => GetValue(ch, unit)).ToArray();

        /// <summary>Sets a channel's limit from a value in the meter's display unit (NaN: none).</summary>
        public void SetValueInternal(int ch, double limit)
        {
            SetValue(ch, limit, null);
        }

        public void SetValue(int ch, double limit) => SetValue(ch, limit, null);

        public void SetValue(InputChannelIndex ch, double limit) => SetValue((int)ch, limit, null);

        public void SetValue(InputChannelIndex ch, double limit, string unit) => SetValue((int)ch, limit, unit);

        public void SetValue(int ch, double limit, string unit)
        {
            InvokeServices.DoInvoke(() =>
            {
                UserModelUtils.CheckRange(ch, 0, Count - 1);
                _values[ch].Limit.Value = double.IsNaN(limit) ? double.NaN : Refs.ConvertTo(limit, ParseUnit(unit), BaseUnit);
            });
        }

        /// <summary>A channel's limit as text in the meter's display unit (empty: none).</summary>
        public string GetText(int ch) => GetText(ch, null);

        public string GetText(int ch, string unit)
        {
            return InvokeServices.DoInvoke(() =>
            {
                double value = _values[ch].Value;
                return double.IsNaN(value) ? string.Empty : Refs.GetString(value, BaseUnit, ParseUnit(unit));
            });
        }

        public string GetText(InputChannelIndex ch, string unit) => GetText((int)ch, unit);

        public string[] GetText() => Enumerable.Range(0, Count).Select(GetText).ToArray();

        public string[] GetText(string unit) => Enumerable.Range(0, Count).Select(ch => GetText(ch, unit)).ToArray();

        /// <summary>Sets a channel's limit from text in the meter's display unit (or the unit the text names); empty text removes it.</summary>
        public void SetText(int ch, string text)
        {
            InvokeServices.DoInvoke(() =>
            {
                if (string.IsNullOrWhiteSpace(text))
                {
                    _values[ch].Limit.Value = double.NaN;
                    return;
                }
                Unit displayUnit = DisplayUnit;
                double value = Refs.GetDouble(text, displayUnit, _values[ch].Value, ref displayUnit);
                _values[ch].Limit.Value = Refs.ConvertTo(value, displayUnit, BaseUnit);
            });
        }

        /// <summary>Whether a channel's reading passes this limit (a limit that is not applied or not set passes).</summary>
        public bool PassedLimitCheckOnChannel(int ch)
        {
            return InvokeServices.DoInvoke(() => _meter.ComputePassedLimit(ch, _isUpper, Refs));
        }

        public bool PassedLimitCheckOnChannel(InputChannelIndex ch) => PassedLimitCheckOnChannel((int)ch);

        public bool PassedLimitChecks => Enumerable.Range(0, Count).All(PassedLimitCheckOnChannel);

        public bool PassedLimitCheck => PassedLimitChecks;

        /// <summary>Removes every channel's limit.</summary>
        public void Clear()
        {
            InvokeServices.DoInvoke(() =>
            {
                foreach (MeterLimitValue value in _values)
                    value.Limit.Value = double.NaN;
            });
        }

        private void OnLimitChanged(object sender, EventArgs e)
        {
            MeterLimitValue value = _values.First(v => v.Limit == sender);
            LimitValuesChanged?.Invoke(value.Channel, value, _isUpper);
            OnReadingChanged(sender, e);
        }

        private void OnEnabledChanged(object sender, EventArgs e)
        {
            OnReadingChanged(sender, e);
        }

        /// <summary>Tells a change of whether the readings pass, when it changed.</summary>
        private void OnReadingChanged(object sender, EventArgs e)
        {
            bool passed = PassedLimitChecks;
            if (passed == _passedLimitChecks)
                return;
            _passedLimitChecks = passed;
            PassedLimitChecksChanged?.Invoke(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            foreach (MeterLimitValue value in _values)
                value.Limit.ValueChanged -= OnLimitChanged;
            EnabledState.ValueChanged -= OnEnabledChanged;
            _meter.Data.ValueChanged -= OnReadingChanged;
            _meter.TrackFirstCh.ValueChanged -= OnReadingChanged;
            EnabledSetting?.Dispose();
            EnabledSetting = null;
        }
    }
}
