/*
 * Concrete typed settings built on DisconnectedSetting<T>, each wired to caller-supplied getter,
 * setter, activity and validator delegates instead of owning state. Each subclass turns typed text
 * into its value through ParseText, and several also override Text and Values to control display
 * and the list of choices. The int kind adds increment and decrement commands, the channel kind
 * maps indices to localized channel names, and the hex-string kind checks and uppercases hex text.
 * The enum kind matches localized names, and the double kind converts text through UnitServices
 * between a state unit and a display unit. A wrapper at the end reuses an existing setting but
 * computes Active from its own delegate.
 */
using System;
using System.Linq;
using System.Windows.Input;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Facade;
using DalleVex.Common;
using FenmeVio.UiModel.Commands;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Statebase;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Core.Services;

namespace DalleVex.FenmeVio.UserModel
{
    public class DisconnectedIntSetting : DisconnectedSetting<int>, IIntSetting
    {
        /// <summary>
        /// Chosen once at construction and used both ways: IntSetting.ParseString reads text as hex
        /// when set, and Text formats the value as hex.
        /// </summary>
        private readonly bool _hex;

        public DisconnectedIntSetting(Func<int> getVal, Action<int> setVal, Func<bool> isActive, Func<int, int> validator, bool hex=false) : base(getVal, setVal, isActive, validator)
        {
            _hex = hex;
            // Both commands query their CanExecute methods, which read Minimum and Maximum; the
            // callbacks are bound here, so the commands exist for the object's whole life.
            IncrementCommand = new BasicCommand(Increment,IncrementCommandCanExecute);
            DecrementCommand = new BasicCommand(Decrement, DecrementCommandCanExecute);
        }

        public ICommand IncrementCommand { get; }
        public ICommand DecrementCommand { get; }

        private void UpdateCommandsCanExecute()
        {
            // The casts assume the commands are BasicCommand, which holds because the constructor
            // creates them that way; raising CanExecuteChanged makes bound buttons query the
            // limits again.
            if (IncrementCommand != null) ((BasicCommand) IncrementCommand).RaiseCanExecuteChanged();
            if (DecrementCommand != null) ((BasicCommand)DecrementCommand).RaiseCanExecuteChanged();
        }
        
        private void Increment()
        {
            // The new value goes through the base Value setter first, then command states and text
            // listeners are refreshed, so the UI sees the value after any validation.
            Value++;
            UpdateCommandsCanExecute();
            OnTextChanged();
        }

        private bool IncrementCommandCanExecute()
        {
            // Maximum is always null in this class, so this returns true; the bound check only
            // matters if Maximum is given a value.
            return Maximum == null || Value < Maximum.Value;
        }

        private void Decrement()
        {
            Value--;
            UpdateCommandsCanExecute();
            OnTextChanged();
        }

        private bool DecrementCommandCanExecute()
        {
            // Minimum is always null here too, so decrementing is never disabled by this test.
            return Minimum == null || Value > Minimum.Value;
        }

        protected override int ParseText(string strVal)
        {
            return IntSetting.ParseString(strVal, _hex);
        }

        public override string Text
        {
            // Hex display uses at least two uppercase digits: 10 shows as "0A", 255 as "FF", and
            // 4096 as "1000".
            get => _hex ? Value.ToString("X2") : base.Text;
            set => base.Text = value;
        }

        public int? Minimum => null;
        public int? Maximum => null;
        public string FieldType => string.Empty;
    }

    /// <summary>
    /// Int setting whose value is an index into 16 localized input channel names, shown and typed
    /// as names rather than numbers.
    /// </summary>
    public class DisconnectedInputChannelIntSetting : DisconnectedIntSetting
    {
        private static readonly string[] ChannelNames;


        static DisconnectedInputChannelIntSetting()
        {
            // Built once per type and shared by every instance; entry x is the MeterChannel
            // resource formatted with x + 1, so index 0 is labelled as channel 1.
            ChannelNames = new string[16];
            for (int x = 0; x < ChannelNames.Length; x++)
            {
                ChannelNames[x] =
                    ResourceService.ToResourceString(ResourceString.MeterChannel, x + 1);
            }
        }

        public DisconnectedInputChannelIntSetting(Func<int> getVal, Action<int> setVal, Func<bool> isActive, Func<int, int> validator, bool hex = false) : base(getVal, setVal, isActive, validator, hex)
        {
        }

        public override string[] Values => ChannelNames;

        public override string Text
        {
            // Value is used directly as the array index, so this getter only works for values 0
            // through 15.
            get => ChannelNames[Value];
            // Text that matches no channel name is reported as an invalid format and Value stays.
            set
            {
                // The match position becomes the value, so text equal to the third name sets Value
                // to 2.
                var index = ChannelNames.IndexOf(value);
                if (index < 0)
                    ErrorService.ReportError(APError.InvalidFormat, false);
                else
                    Value = index;
            }
        }
    }

    /// <summary>
    /// Bool setting whose text is read by bool.TryParse, which accepts "true" or "false" in any
    /// letter case with surrounding white space; anything else, "1" included, throws an
    /// InvalidFormat exception.
    /// </summary>
    public class DisconnectedBoolSetting : DisconnectedSetting<bool>, IBoolSetting
    {
        public DisconnectedBoolSetting(Func<bool> getVal, Action<bool> setVal, Func<bool> isActive, Func<bool, bool> validator) : base(getVal, setVal, isActive, validator)
        {
        }

        protected override bool ParseText(string strVal)
        {
            if (bool.TryParse(strVal, out var val))
                return val;
            throw APError.InvalidFormat.MakeException();
        }
    }

    /// <summary>
    /// String setting that takes text unchanged; any checks come from the validator passed to the
    /// base. FileFilter starts empty and is only stored here.
    /// </summary>
    public class DisconnectedStringSetting : DisconnectedSetting<string>, IStringSetting
    {
        public DisconnectedStringSetting(Func<string> getVal, Action<string> setVal, Func<bool> isActive, Func<string, string> validator) : base(getVal, setVal, isActive, validator)
        {
            FileFilter = string.Empty;
        }

        protected override string ParseText(string strVal)
        {
            return strVal;
        }

        public string FileFilter { get; set; }
    }

    /// <summary>
    /// String setting that holds hex text: the validator passed to the base checks the text with
    /// GetBytes and stores it in uppercase.
    /// </summary>
    public class DisconnectedHexStringSetting : DisconnectedStringSetting
    {
        /// <summary>
        /// Holds the error code so the validator can be a plain string-to-string delegate that
        /// still throws the caller's chosen error.
        /// </summary>
        private class Parser
        {
            private readonly APError _parseErrorCode;

            public Parser(APError parseErrorCode)
            {
                _parseErrorCode = parseErrorCode;
            }

            public string ParseHexString(string s)
            {
                // The byte array is discarded; the call only serves to throw on bad input, after
                // which "a1ff" is stored as "A1FF".
                GetBytes(s, _parseErrorCode);
                return s.ToUpper();
            }
        }

        public DisconnectedHexStringSetting(Func<string> getVal, Action<string> setVal, Func<bool> isActive, APError parseErrorCode) :
            base(getVal, setVal, isActive, new Parser(parseErrorCode).ParseHexString)
        {
        }

        /// <summary>
        /// Empty text gives an empty array, odd length throws errorCode, and each pair of
        /// characters becomes one byte, so "0A1b" gives 0x0A, 0x1B while "0G" throws.
        /// NumberStyles.HexNumber also allows leading and trailing white space, so a pair such as "
        /// A" reads as 0x0A.
        /// </summary>
        public static byte[] GetBytes(string s, APError errorCode)
        {
            if (s.Length>0 && (s.Length % 2) != 0)
                throw errorCode.MakeException();
            var bytes = new System.Collections.Generic.List<byte>();
            for (int i = 0; i < s.Length; i += 2)
            {
                if (int.TryParse(s.Substring(i, 2), System.Globalization.NumberStyles.HexNumber, null, out int x))
                    bytes.Add((byte)x);
                else throw errorCode.MakeException();
            }
            return bytes.ToArray();
        }
    }

    /// <summary>
    /// Enum setting that shows and accepts localized member names, and can hide members from its
    /// list of choices with an optional filter.
    /// </summary>
    public class DisconnectedEnumSetting<T> : DisconnectedSetting<T>, IEnumSetting<T> where T : struct 
    {
        private readonly Func<T, bool> _includeEnumVal;

        public DisconnectedEnumSetting(Func<T> getVal, Action<T> setVal, Func<bool> isActive, Func<T, T> validator, Func<T, bool> includeEnumVal = null) : base(getVal, setVal, isActive, validator)
        {
            // A null filter is replaced by one that keeps every member, so Values can call the
            // filter without checking for null.
            _includeEnumVal = includeEnumVal ?? AlwaysIncludeValue;
        }

        private static bool AlwaysIncludeValue(T e)
        {
            return true;
        }

        protected override T ParseText(string strVal)
        {
            // Enum.TryParse is case-sensitive on member names and also accepts numeric strings, so
            // "3" parses even when no member has that value; only after that are localized names
            // compared, ignoring case.
            if (Enum.TryParse<T>(strVal, out var val))
                return val;
            //look for a case insensitive match against localized names
            foreach (Enum e in Enum.GetValues(typeof(T)))
            {
                var s = ResourceService.GetString(e);
                if (string.Compare(s, strVal, true) == 0)
                    return (T)(object)e;
            }
            throw new Exception("Failed to parse enum string");
        }

        /// <summary>
        /// Explicit interface member that forwards to the base Value, so reads and writes through
        /// IEnumSetting&lt;T&gt; go through the same setter and validator.
        /// </summary>
        T IEnumSetting<T>.Value { get => Value; set => Value=value; }

        public override string[] Values
        {
            get
            {
                // Members come in Enum.GetValues order, and the filter drops the excluded ones
                // before sorting.
                var list = new System.Collections.Generic.List<T>();
                foreach (var val in Enum.GetValues(typeof(T)))
                {
                    if (_includeEnumVal((T)val))
                        list.Add((T)val);
                }
                // The sort function is looked up from the first kept member, so at least one
                // member must pass the filter or list[0] throws. If no function is returned, the
                // Enum.GetValues order is kept.
                Comparison<T> sortComparer = APIResultExtensions.GetSortFunction(list[0]);
                if (sortComparer != null)
                {
                    list.Sort(sortComparer);
                }
                // Display strings come from ResourceService, so they match what Text shows and
                // what the Text setter accepts.
                return list.Select(e=>ResourceService.GetString((Enum)(object)e)).ToArray();
            }
        }

        public override string Text
        {
            get => ResourceService.GetString((Enum)(object)Value);
            set
            {
                // Localized names are tried first, ignoring case; only text that matches none of
                // them falls through to the base setter.
                foreach (Enum e in Enum.GetValues(typeof(T)))
                {
                    if (string.Compare(ResourceService.GetString(e), value, true) == 0)
                    {
                        Value = (T)(object)e;
                        return;
                    }
                }
                base.Text = value;
            }
        }
    }

    /// <summary>
    /// Double setting that stores its value in StateUnit and shows it in DisplayUnit, converting
    /// through UnitServices with optional referenced values.
    /// </summary>
    public class DisconnectedDoubleSetting: DisconnectedSetting<double>, IDoubleSetting, IDoubleReadOnlySetting, IIncrementDoubleSetting
    {
        /// <summary>
        /// Optional source of reference values for conversions; when it is null, GetUnitRefs passes
        /// null to UnitServices.
        /// </summary>
        private ICustomKind_ReadOnly<ReferencedValues> unitRefs;
        private readonly bool _isSampleRate;
        private IncrementCommand _incrementCommand;
        private IncrementCommand _decrementCommand;

        public DisconnectedDoubleSetting(Func<double> getVal, Action<double> setVal, Func<bool> isActive, Func<double, double> validator, Unit baseUnit, Unit displayUnit, ICustomKind_ReadOnly<ReferencedValues> unitRefs = null, bool isSampleRate = false) : base(getVal, setVal, isActive, validator)
        {
            this.unitRefs = unitRefs;
            StateUnit = baseUnit;
            DisplayUnit = displayUnit;
            _isSampleRate = isSampleRate;
            // Each command gets OnTextChanged as a callback, so a step also refreshes Text and
            // ClippedText listeners.
            _incrementCommand = new IncrementCommand(this, true, OnTextChanged);
            _decrementCommand = new IncrementCommand(this, false, OnTextChanged);
        }

        /// <summary>
        /// The base is disposed first, then the commands are disposed and cleared, so
        /// IncrementCommand and DecrementCommand return null afterwards.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            _incrementCommand?.Dispose();
            _incrementCommand = null;

            _decrementCommand?.Dispose();
            _decrementCommand = null;

            unitRefs = null;
        }

        #region IIncrementDoubleSetting Members

        public ICommand IncrementCommand => _incrementCommand;

        public ICommand DecrementCommand => _decrementCommand;
        #endregion

        public string ClippedText
        {
            // The text is produced for the current display unit string, through GetText rather
            // than the Text getter.
            get => GetText(Unit);
            set
            {
                Text = value;
                OnPropertyChanged(nameof(ClippedText));
            }
        }

        /// <summary>
        /// Overridden so that every text change also raises a change for ClippedText, which is
        /// derived from the same value.
        /// </summary>
        protected override void OnTextChanged()
        {
            base.OnTextChanged();
            OnPropertyChanged(nameof(ClippedText));
        }

        protected override double ParseText(string strVal)
        {
            // The base parsing path is not used by this class: the Text setter parses through
            // ParseDoubleText, which also handles units.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts text into StateUnit, using prevVal and the display unit passed by ref, which
        /// UnitServices may change when the text names a unit. A named unit that is not None and
        /// not in StateUnit's family is rejected. On any failure the error is reported, and the
        /// current value and DisplayUnit are returned, so the caller applies no change.
        /// </summary>
        private double ParseDoubleText(string strVal, double prevVal, Unit prevDisplayUnit, out Unit newDisplayUnit)
        {
            try
            {
                var tmpUnit = prevDisplayUnit;
                newDisplayUnit = tmpUnit;
                double result = UnitServices.GetDouble(GetUnitRefs(), strVal, StateUnit, prevVal, ref newDisplayUnit);
                if (newDisplayUnit != tmpUnit && newDisplayUnit != DalleVex.Core.Unit.None && !GetUnitList().Contains(newDisplayUnit))
                    throw CoreError.InvalidFormat.MakeException().ToAPException();
                return result;
            }
            catch (APException e)
            {
                ErrorService.ReportError(e);
            }
            catch (Exception e)
            {
                ErrorService.ReportError(APError.InvalidFormat.MakeException(e));
            }
            //Set it back to the default.
            newDisplayUnit = DisplayUnit;
            return getVal();
        }

        public override string Text
        {
            // Text is formatted from the raw getter value, StateUnit and DisplayUnit inside
            // InvokeServices.DoInvoke, like the other unit-dependent members.
            get => InvokeServices.DoInvoke<string>(() => DoubleSetting.GetText(getVal(), StateUnit, DisplayUnit, GetUnitRefs()));
            set => InvokeServices.DoInvoke(()=>
            {
                try
                {
                    double newVal = ParseDoubleText(value, getVal(), DisplayUnit, out var newUnit);
                    // The display unit is switched before Value is written, so listeners raised by
                    // the Unit setter and by the new value both see the new unit.
                    if (newUnit != DisplayUnit)
                    {
                        Unit = UnitServices.GetUnitString(newUnit);
                    }
                    Value = newVal;
                }
                catch (APException e)
                {
                    // After an APException, FireValueChanged below still runs so views read the
                    // value again; other exceptions return before it.
                    ErrorService.ReportError(e);
                }
                catch (Exception e)
                {
                    ErrorService.ReportError(APError.InvalidFormat.MakeException(e));
                    return;
                }
                FireValueChanged();
            });
        }

        public string TextWithoutUnit
        {
            get => InvokeServices.DoInvoke<string>(()=>UnitServices.GetStringWithoutUnit(GetUnitRefs(), getVal(), DisplayUnit));
        }

        public string TextWithReferenceValue
        {
            get => InvokeServices.DoInvoke<string>(() => UnitServices.GetStringWithRefInfoIfAny(GetUnitRefs(), getVal(), StateUnit, DisplayUnit));
        }

        public string Unit
        {
            get => UnitServices.GetUnitString(DisplayUnit);
            set
            {
                // The text must name a unit exactly as UnitServices resolves it against StateUnit;
                // both events fire only on a real change, and ValueChanged fires because the shown
                // text depends on the display unit.
                var unit = UnitServices.GetUnitFromStringExact(value, StateUnit);
                if (DisplayUnit != unit)
                {

                    DisplayUnit = unit;
                    FireUnitChanged();
                    FireValueChanged();
                }
            }
        }

        public string UnitText
        {
            get => UnitServices.GetUnitString(DisplayUnit);
            set
            {
                // Unlike Unit, this resolves against the current DisplayUnit, always raises
                // UnitChanged even when the unit is the same, and never raises ValueChanged.
                var unit = UnitServices.GetUnitFromStringExact(value, DisplayUnit);
                DisplayUnit = unit;
                FireUnitChanged();
            }
        }

        public override string[] Values
        {
            get
            {
                // The choices are built from the unit family of StateUnit, the current value and
                // the referenced values.
                return InvokeServices.DoInvoke<string[]>(()=>DoubleSetting.GetValues(GetUnitList(), -1, getVal(), StateUnit, GetUnitRefs()));
                
            }
        }

        private System.Collections.ObjectModel.ReadOnlyCollection<Unit> GetUnitList()
        {
            // The family of StateUnit limits which units ParseDoubleText accepts and which
            // UnitList offers.
            return new System.Collections.ObjectModel.ReadOnlyCollection<Unit>(UnitServices.GetUnitFamily(StateUnit));
        }

        private ReferencedValues GetUnitRefs()
        {
            return unitRefs?.Value;
        }

        public string[] UnitList
        {
            get
            {
                var list = new System.Collections.Generic.List<string>();
                foreach (Unit unit in GetUnitList())
                {
                    list.Add(UnitServices.GetUnitString(unit));
                }
                return list.ToArray();
            }
        }

        public event EventHandler UnitChanged;

        private void FireUnitChanged()
        {
            // Handlers run while the lock on this object is held, so two raises on the same object
            // never overlap.
            lock (this)
            {
                if (UnitChanged != null)
                {
                    UnitChanged(this, EventArgs.Empty);
                }
            }
        }

        public bool IsLogUnit => UnitServices.IsDb(DisplayUnit);
        public double GetValue(string unit)
        {
            return InvokeServices.DoInvoke<double>(()=>DoubleSetting.GetValueInUnit(getVal(), unit, StateUnit, GetUnitRefs()));
        }

        public string GetText(string unit)
        {
            return InvokeServices.DoInvoke(()=>DoubleSetting.GetTextInUnit(getVal(), unit, StateUnit, GetUnitRefs()));
        }

        public string[] ValuesWithReferenceValue => Values;
        public Unit StateUnit { get; protected set; }
        public Unit DisplayUnit { get; protected set; }

        public bool IsSampleRate => _isSampleRate;

        /// <summary>
        /// No conversion is done: newLevel is taken as already being in StateUnit.
        /// </summary>
        public void SetValueInBaseUnit(double newLevel)
        {
            Value = newLevel;
        }

        public void Add(string inc)
        {
            // The increment needs both a number and an explicit unit, so "3" with no unit throws
            // InvalidFormat. The current value is converted into the increment's unit, the
            // increment is added there, and the sum is converted back to StateUnit, so the sum is
            // formed in the increment's unit.
            InvokeServices.DoInvoke(()=>
            {
                Unit unit = DalleVex.Core.Unit.None;
                double val = UnitServices.GetDouble(GetUnitRefs(), inc, StateUnit, double.NaN, ref unit);
                if (!double.IsNaN(val) && unit != DalleVex.Core.Unit.None)
                {
                    val = UnitServices.GetDouble(GetUnitRefs(), inc, unit, double.NaN, ref unit);
                    double level = UnitServices.GetDouble(GetUnitRefs(), getVal(), StateUnit, unit);
                    level += val;
                    Value = UnitServices.GetDouble(GetUnitRefs(), level, unit, StateUnit);
                }
                else
                    throw CoreError.InvalidFormat.MakeException().ToAPException();
            });
        }

        public double ClippedValue
        {
            get => InvokeServices.DoInvoke<double>(()=>Value);
            set { InvokeServices.DoInvoke(()=>{ SetValueInBaseUnit(value); }); }
        }

        #region IDoubleReadOnlySetting Members

        public bool CanSet => false;

        /// <summary>
        /// Enabled has a private setter that nothing in this class calls.
        /// </summary>
        public bool Enabled { get; private set; }

        public string LinSpacingText { get; set; }

        public int Precision { get; set; }

        public event EventHandler PrecisionChanged;

        /// <summary>
        /// The auto-properties in this region do not raise their Changed events themselves; derived
        /// classes must call these raisers.
        /// </summary>
        protected virtual void OnPrecisionChanged()
        {
            EventHandler handler = PrecisionChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public double Minimum { get; set; }
        public string MaximumText { get; set; }

        public event EventHandler EnabledChanged;

        protected virtual void OnEnabledChanged()
        {
            EventHandler handler = EnabledChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public event EventHandler MinimumChanged;

        protected virtual void OnMinimumChanged()
        {
            EventHandler handler = MinimumChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public event EventHandler MinimumTextChanged;

        protected virtual void OnMinimumTextChanged()
        {
            EventHandler handler = MinimumTextChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public double Maximum { get; set; }

        public event EventHandler MaximumChanged;

        protected virtual void OnMaximumChanged()
        {
            EventHandler handler = MaximumChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public event EventHandler MaximumTextChanged;

        protected virtual void OnMaximumTextChanged()
        {
            EventHandler handler = MaximumTextChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public bool LogScale { get; set; }

        public event EventHandler LogScaleChanged;

        protected virtual void OnLogScaleChanged()
        {
            EventHandler handler = LogScaleChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public OctaveSmoothingType Octave { get; set; }
        public string MinimumText { get; set; }

        public event EventHandler OctaveChanged;

        protected virtual void OnOctaveChanged()
        {
            EventHandler handler = OctaveChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public double LinSpacing { get; set; }

        public event EventHandler LinSpacingChanged;

        protected virtual void OnLinSpacingChanged()
        {
            EventHandler handler = LinSpacingChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public event EventHandler LinSpacingTextChanged;

        protected virtual void OnLinSpacingTextChanged()
        {
            EventHandler handler = LinSpacingTextChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }
        #endregion

        #region IIncrementDoubleSetting

        public void Increment(bool increment)
        {
        }

        /// <summary>
        /// Only stored here; this class never reads it.
        /// </summary>
        public double? IncrementAmount { get; set; }
        #endregion
    }

    /// <summary>
    /// Wraps another setting and forwards text, values and events to it, but answers Active and
    /// IsEnabled from its own delegate.
    /// </summary>
    public class SettingWrapperWithActiveOverride : ISetting
    {
        private readonly ISetting _setting;
        private readonly Func<bool> _computeActive;

        public SettingWrapperWithActiveOverride(ISetting setting, Func<bool> computeActive)
        {
            _setting = setting;
            _computeActive = computeActive;
        }

        public string Text
        {
            get=>_setting.Text;
            set=>_setting.Text=value;
        }

        public event EventHandler TextChanged
        {
            add => _setting.TextChanged += value;
            remove => _setting.TextChanged -= value;
        }

        public event EventHandler ValueChanged
        {
            add => _setting.ValueChanged += value;
            remove => _setting.ValueChanged -= value;
        }

        public string[] Values => _setting.Values;

        /// <summary>
        /// The delegate runs on every read, so the value is never cached.
        /// </summary>
        public bool Active => _computeActive();

        public bool IsEnabled => Active;

        public event EventHandler ActiveChanged
        {
            // Subscribers get the inner setting's ActiveChanged, which is raised by the inner
            // setting and not by changes in the delegate's result.
            add => _setting.ActiveChanged += value;
            remove => _setting.ActiveChanged -= value;
        }


        /// <summary>
        /// Equal to any wrapper around the same inner setting instance, or to that inner setting
        /// itself; both checks compare references unless the types overload ==.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is SettingWrapperWithActiveOverride wrapper)
            {
                if (wrapper._setting == _setting)
                {
                    return true;
                }
            }
            return obj == _setting;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Two wrappers around the same setting get the same hash, in line with the
                // wrapper-to-wrapper case of Equals; a null inner setting hashes to 0.
                return (_setting != null ? _setting.GetHashCode() : 0) * 397;
            }
        }
    }
}
