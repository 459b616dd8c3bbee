/*
 * Exposes one double-valued state variable as a bindable setting. It offers formatted text, a
 * value in each available unit, parsing of typed text, increments, scaling and the increment and
 * decrement commands. Every value is converted between the variable's stored unit and the selected
 * display unit through UnitServices, and every public read or write is wrapped in
 * InvokeServices.DoInvoke. Writes either assign a variable directly or gather StatebaseChange
 * objects that are committed together through OmManager.Instance.CommitMultipleChanges. When the
 * second constructor supplies a clipping variable, ClippedText, SetValueInBaseUnit, Add, Multiply
 * and the ClippedValue setter write to it instead of the main variable.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows.Input;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Core;
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Core.Services;
using DalleVex.FenmeVio.UserModel.Settings;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.UserModel
{
	[Bindable(true)]
	public class DoubleSetting : SettingUnit, IIncrementDoubleSetting, IDoubleSetting
	{
		#region Private 

		/// <summary>
		/// The wrapped variable. Every displayed value is read from it, and it is written whenever
		/// no clipping variable takes the write.
		/// </summary>
		readonly IDoubleKind_ReadWrite _stateVariable;
		/// <summary>
		/// Text shows this instead of the formatted value while the setting is inactive; when null
		/// or empty, the formatted value is shown in every state.
		/// </summary>
		readonly string _disabledText;
		/// <summary>
		/// Set only by the second constructor, so it is null for settings built with the first
		/// constructor alone.
		/// </summary>
		readonly IDoubleKind_ReadWrite _clippingVar;
		/// <summary>
		/// Stays null until the first property-changed handler is added, and is set back to null by
		/// Dispose.
		/// </summary>
		IncrementCommand _incrementCommand;
		IncrementCommand _decrementCommand;
		bool _isSampleRate;
		bool _isRegulating;
		/// <summary>
		/// While true, HasIncrementDecrement reports false whatever the unit or IncrementAmount.
		/// </summary>
		bool _isReading;
		#endregion //Private

		#region Constructors
		/// <summary>
		/// Also raises HasIncrementDecrement, because that property passes this flag to
		/// KnobUtil.GetKnobType when it picks a knob type.
		/// </summary>
		public bool IsSampleRate
		{
			get => _isSampleRate;
			set
			{
				if (_isSampleRate != value)
				{
					_isSampleRate = value;
					OnPropertyChanged(nameof(IsSampleRate));
					OnPropertyChanged(nameof(HasIncrementDecrement));
				}
			}
		}

		/// <summary>
		/// A value of -1 means no fixed decimal count; each formatting path checks for -1 and then
		/// calls the UnitServices overload that takes no precision.
		/// </summary>
		int _precision = -1;

		public DoubleSetting(IDoubleKind_ReadWrite sv, ICustomKind_ReadOnly<ReferencedValues> unitReferences, string disabledText = null)
			: base(sv, unitReferences) 
		{
			_stateVariable = sv;
			_disabledText = disabledText;
		}

		/// <summary>
		/// Chains to the first constructor with no disabled text, so a clipped setting always shows
		/// its formatted value in Text.
		/// </summary>
		public DoubleSetting(IDoubleKind_ReadWrite sv, IDoubleKind_ReadWrite clippingSV, ICustomKind_ReadOnly<ReferencedValues> unitReferences) : this(sv, unitReferences, null) 
		{
			_clippingVar = clippingSV;
		}
		#endregion //Constructors

		#region INotifyPropertyChanged Members

		/// <summary>
		/// The null check creates each command only once, however many handlers subscribe; both
		/// commands share FireOnValueChanged as their callback.
		/// </summary>
		protected override void AddPropertyChangedHandler(PropertyChangedEventHandler handler)
		{
			base.AddPropertyChangedHandler (handler);

			if (_incrementCommand == null) 
			{
				_incrementCommand = new IncrementCommand(this, true, FireOnValueChanged);
				_decrementCommand = new IncrementCommand(this, false, FireOnValueChanged);				
			}
		}
		#endregion

		#region IStateSetting Members

		protected IBoolKind_ReadWrite ForceClip { get; set; }

		public bool CanSet => false;

		/// <summary>
		/// Compares through object.Equals on the boxed current value, so a newValue of another
		/// numeric type, such as a boxed int, never counts as equal and always adds a change.
		/// </summary>
		protected override void AddStatebaseChange(object newValue, IList<StatebaseChange> changes)
		{
			if (!Value.Equals(newValue))
			{
				changes.Add(new ScalarChange(StateVariable, newValue));
			}
		}

		/// <summary>
		/// Returns one string per entry of UnitList, in the same order, each converting the current
		/// value from StateUnit.
		/// </summary>
		public override string[] Values => InvokeServices.DoInvoke(() => GetValues(UnitList, Precision, _stateVariable.Value, StateUnit, unitReferences.Value));

		internal static string[] GetValues(ReadOnlyCollection<Unit> unitList, int decimalPrecision, double dblVal, Unit stateUnit,
			ReferencedValues unitReferences)
		{
			// The output is sized to the unit list, and an empty list gives an empty array.
			var values = new List<string>(unitList.Count);

			foreach (Unit u in unitList)
			{
				string val;
				if (decimalPrecision == -1)
				{
					val = UnitServices.GetString(unitReferences, dblVal, stateUnit, u);
				}
				else
				{
					val = UnitServices.GetString(unitReferences, dblVal, stateUnit, u, decimalPrecision);
				}
				values.Add(val);
			}

			return values.ToArray();
		}

		/// <summary>
		/// <para>Gets all valid values in all available units (including any references), properly formatted.</para>
		/// </summary>
		public virtual string[] ValuesWithReferenceValue => InvokeServices.DoInvoke(() =>
			{
				var values = new List<string>(UnitList.Count);

				foreach (Unit u in UnitList)
				{
					// Same per-unit loop as GetValues, but each string may also carry reference
					// information.
					string val = Precision == -1
						? UnitServices.GetStringWithRefInfoIfAny(unitReferences.Value, _stateVariable.Value, StateUnit, u)
						: UnitServices.GetStringWithRefInfoIfAny(unitReferences.Value, _stateVariable.Value, StateUnit, u, Precision);
					values.Add(val);
				}

				return values.ToArray();
			});

		public string ClippedText
		{
			// Reads the clipping variable when there is one, so this text shows the clipped target
			// rather than the main variable.
			get => InvokeServices.DoInvoke(() => GetText(_clippingVar ?? _stateVariable, unitReferences.Value, Precision));

			set
			{
				InvokeServices.DoInvoke(() =>
				{
					// Passes throwException as true, so parse failures leave ParseDoubleText as
					// APException and reach TrySetValue instead of being reported there.
					TrySetValue(() => ParseDoubleText(value, _clippingVar ?? _stateVariable, unitReferences.Value, Unit, StateUnit, UnitList, IsReference,
						null, true));
				});
			}
		}

		protected internal override void OnTextChanged(object sender, EventArgs e)
		{
			base.OnTextChanged(sender, e);
			// ClippedText and ValuesList are built from the same value as Text, so bound views
			// must refresh them whenever Text changes.
			OnPropertyChanged(nameof(ClippedText));
			OnPropertyChanged("ValuesList");
		}

		/// <summary>
		/// Current text on the statevar.
		/// </summary>
		public override string Text
		{
			// The disabled text replaces the value only when the setting is inactive and that text
			// is non-empty.
			get => InvokeServices.DoInvoke(() => Active || string.IsNullOrEmpty(_disabledText) ? GetText(_stateVariable, unitReferences.Value, Precision) : _disabledText);

			set
			{
				InvokeServices.DoInvoke(() =>
				{
					TrySetValue(() => ParseDoubleText(value, _stateVariable, unitReferences.Value, Unit, StateUnit, UnitList, IsReference, null, true));
				});
			}
		}

		/// <summary>
		///     Gets the specified text, formatted in the supplied decimal precision. If decimalPrecision is -1, no formatting
		///     occurs.
		/// </summary>
		public static string GetText(IDoubleKind_ReadOnly var, ReferencedValues unitReferences, int decimalPrecision)
        {
            // A variable without a DisplayUnit is formatted with the Unit value 0 as its target
            // unit.
            var u = var.DisplayUnit != null ? (Unit) var.DisplayUnit.Value : 0;
	        return decimalPrecision == -1 
		        ? UnitServices.GetString(unitReferences, var.Value, var.Unit, u) 
				: UnitServices.GetString(unitReferences, var.Value, var.Unit, u, decimalPrecision);
		}

		public static string GetText(double dblVal, Unit stateUnit, Unit displayUnit,
			ReferencedValues unitReferences, int decimalPrecision = -1)
		{
			return decimalPrecision == -1
				? UnitServices.GetString(unitReferences, dblVal, stateUnit, displayUnit)
				: UnitServices.GetString(unitReferences, dblVal, stateUnit, displayUnit, decimalPrecision);
		}

		/// <summary>
		/// Converts typed text into a value, plus an optional display-unit change, and commits both
		/// in a single batch. Null or empty text becomes NaN. If the text names a unit outside
		/// unitList, nothing is committed and an exception is thrown; for reference settings, its
		/// message lists the allowed units.
		/// </summary>
		public static void ParseDoubleText(string strVal, IDoubleKind_ReadWrite var, IReferencedValues unitRefs, Unit u, Unit stateUnit, ReadOnlyCollection<Unit> unitList, bool isReference,
			Action onValueChanged, bool throwException = false)
		{
			try
			{
				var changes = new List<StatebaseChange>();
				Unit before = u;
				// u is passed by reference, so GetDouble can replace it with the unit found in the
				// text; the check below compares it with the unit saved beforehand.
				double dblVal = string.IsNullOrEmpty(strVal) ? double.NaN : UnitServices.GetDouble(unitRefs, strVal, stateUnit, var.Value, ref u);
				changes.Add(new ScalarChange(var, dblVal));

				// A result of unit 0 is treated as "no unit given", so it never changes the
				// display unit and never fails the unit check.
				if (u != before && u != 0)
				{
					//changed units
					if (unitList.Contains(u))
					{
						// just adjustStateUnit StateUnit if we used a valid unit
						if (var.DisplayUnit != null)
						{
							changes.Add(new ScalarChange(var.DisplayUnit, u));
						}
					}
					else
					{
						if (isReference)
						{
							// Builds a comma-separated list; for three units the text reads "a, b,
							// c".
							StringBuilder unitText = new StringBuilder();

							for (int i = 0; i < unitList.Count; i++)
							{
								if (i == 0)
								{
									unitText.Append(unitList[i].GetUnitString());
								}
								else
								{
									unitText.AppendFormat(", {0}", unitList[i].GetUnitString());
								}
							}

							throw new APException(string.Format(ResourceService.GetString(APError.InvalidUnitsForMeasurement), unitText), APError.InvalidUnitsForMeasurement);
						}
						else
						{
							throw CoreError.General.MakeException().ToAPException();
						}
					}
				}
				// The value and any display-unit change are committed in one call, so listeners
				// never see a new value with a stale unit.
				OmManager.Instance.CommitMultipleChanges(changes);
			}
			catch (APException e)
			{
				if (throwException)
				{
					throw e;
				}
				else
				{
					e.ReportError();
				}
			}
			catch (Exception e)
			{
				// Any other failure, for example from parsing, is wrapped as UnableToParseNumber
				// and keeps the original as its inner exception.
				APException apE = new APException(ResourceService.GetString(APError.UnableToParseNumber), APError.UnableToParseNumber, e);
				if (throwException)
				{
					throw apE;
				}
				else
				{
					apE.ReportError();
				}
			}
		}

		/// <summary>
		/// For example, in dB because state var value is 3.021dB.
		/// </summary>
		public override string TextWithoutUnit => InvokeServices.DoInvoke(() =>
			Precision != -1 ?
				UnitServices.GetStringWithoutUnit(unitReferences.Value, _stateVariable.Value, StateUnit, Unit, Precision) :
				UnitServices.GetStringWithoutUnit(unitReferences.Value, _stateVariable.Value, StateUnit, Unit));

		/// <summary>
		/// For example, in dB because state var value is -17.2dBrA.
		/// </summary>
		public override string TextWithReferenceValue => InvokeServices.DoInvoke(() =>
			Precision != -1 ?
				UnitServices.GetStringWithRefInfoIfAny(unitReferences.Value, _stateVariable.Value, StateUnit, Unit, Precision) :
				UnitServices.GetStringWithRefInfoIfAny(unitReferences.Value, _stateVariable.Value, StateUnit, Unit));

		/// <summary>
		/// The unit string is resolved with GetUnitFromStringExact against StateUnit before the
		/// current value is converted into it.
		/// </summary>
		public double GetValue(string unit) => InvokeServices.DoInvoke(() => GetValueInUnit(_stateVariable.Value, unit, StateUnit, unitReferences.Value));

		/// <summary>
		/// val is taken in the variable's own unit and is not converted. Without a clipping
		/// variable, ForceClip (when set) is queued before the value, so both reach the statebase
		/// in one commit.
		/// </summary>
		public void SetValueInBaseUnit(double val)
		{
			TrySetValue(() =>
				{
					if (_clippingVar != null)
					{
						_clippingVar.Value = val;
					}
					else
					{
						List<StatebaseChange> changes = new List<StatebaseChange>();
						if (ForceClip != null)
						{
							changes.Add(new ScalarChange(ForceClip, true));
						}
						changes.Add(new ScalarChange(_stateVariable, val));
						OmManager.Instance.CommitMultipleChanges(changes);
					}
				});
		}

		public static double GetValueInUnit(double dblVal, string strUnit, Unit baseUnit, IReferencedValues unitReferences)
		{
			Unit unit = UnitServices.GetUnitFromStringExact(strUnit, baseUnit);
			return UnitServices.GetDouble(unitReferences, dblVal, baseUnit, unit);
		}

		public string GetText(string unit) => InvokeServices.DoInvoke(() => GetTextInUnit(_stateVariable.Value, unit, StateUnit, unitReferences.Value, Precision));

		internal static string GetTextInUnit(double dblVal, string strUnit, Unit baseUnit, IReferencedValues unitReferences, int decimalPrecision = -1)
		{
			Unit unit = UnitServices.GetUnitFromStringExact(strUnit, baseUnit);
			return decimalPrecision == -1 
				? UnitServices.GetString(unitReferences, dblVal, baseUnit, unit) 
				: UnitServices.GetString(unitReferences, dblVal, baseUnit, unit, decimalPrecision);
		}

		/// <summary>
		/// Parses an increment string such as a number with a unit, adds it to the current value in
		/// that unit, and writes the sum back in the variable's unit. Text with no recognised unit
		/// throws. For example, a current value of 10 plus an increment of 2 in the same unit
		/// commits 12.
		/// </summary>
		public void Add(string inc)
        {
            InvokeServices.DoInvoke(() =>
            {
                //we need this to support re-adding the inc(s/d)
                Unit p = Unit.Reserved;
                double d = UnitServices.GetDouble(unitReferences.Value, inc, _stateVariable.Unit, double.NaN, ref p);
                if (!double.IsNaN(d) && p != Unit.Reserved)
                {
                    // Parses again, this time with p as the base, so d is expressed in the unit
                    // the text named rather than in the variable's stored unit.
                    d = UnitServices.GetDouble(unitReferences.Value, inc, p, double.NaN, ref p);
                }
                else
                {
                    throw CoreError.General.MakeException().ToAPException();
                }

                // The current value is converted into p so that both addends share a unit before
                // they are added.
                double currentVal = UnitServices.GetDouble(unitReferences.Value, _stateVariable.Value, _stateVariable.Unit, p);
                currentVal += d;

                if (_clippingVar != null)
                {
                    _clippingVar.Value = UnitServices.GetDouble(unitReferences.Value, currentVal, p, _stateVariable.Unit);
                }
                else
                {
                    List<StatebaseChange> changes = new List<StatebaseChange>();
                    if (ForceClip != null)
                    {
                        changes.Add(new ScalarChange(ForceClip, true));
                    }
                    changes.Add(new ScalarChange(_stateVariable,
                        UnitServices.GetDouble(unitReferences.Value, currentVal, p, _stateVariable.Unit)));

                    OmManager.Instance.CommitMultipleChanges(changes);
                }
            });
        }

        /// <summary>
        /// Scales the raw stored value with no unit conversion; a stored 4 with factor 0.5 becomes
        /// 2. It uses the same clipping and ForceClip routing as SetValueInBaseUnit.
        /// </summary>
        public void Multiply(double factor)
        {
            InvokeServices.DoInvoke(() =>
            {
                if (_clippingVar != null)
                {
                    _clippingVar.Value = _stateVariable.Value*factor;
                }
                else
                {
                    List<StatebaseChange> changes = new List<StatebaseChange>();
                    if (ForceClip != null)
                    {
                        changes.Add(new ScalarChange(ForceClip, true));
                    }
                    changes.Add(new ScalarChange(_stateVariable,_stateVariable.Value*factor));
                    OmManager.Instance.CommitMultipleChanges(changes);
                }
            });  
        }

        /// <summary>
		/// Current value of the knob.
		/// </summary>
		public double ClippedValue
		{
			// The getter always reads the main variable, even when a clipping variable exists. The
			// setter converts from the display Unit into the target variable's own unit.
			get => InvokeServices.DoInvoke(() => UnitServices.GetDouble(unitReferences.Value, _stateVariable.Value, _stateVariable.Unit, Unit));
			set
			{
				InvokeServices.DoInvoke(() =>
					{
						if (_clippingVar != null)
						{
							_clippingVar.Value = UnitServices.GetDouble(unitReferences.Value, value, Unit, _clippingVar.Unit);
						}
						else
						{
							_stateVariable.Value = UnitServices.GetDouble(unitReferences.Value, value, Unit, _stateVariable.Unit);
						}
						// Raised directly here because this setter assigns a variable rather than
						// going through TrySetValue.
						OnValueChanged(this, EventArgs.Empty);
					});
			}
		}

		/// <summary>
		///     For DevHelper to have the value that should be output in the API call returned from GetValue.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual double Value
		{
			// Unlike ClippedValue, the setter always writes the main variable and ignores any
			// clipping variable.
			get => InvokeServices.DoInvoke(() => UnitServices.GetDouble(unitReferences.Value, _stateVariable.Value, _stateVariable.Unit, Unit));
			set
			{
				InvokeServices.DoInvoke(() =>
					{
						_stateVariable.Value = UnitServices.GetDouble(unitReferences.Value, value, Unit, _stateVariable.Unit);
						OnValueChanged(this, EventArgs.Empty);
					});
			}
		}

		public override string ToString() => InvokeServices.DoInvoke(() => UnitServices.GetString(unitReferences.Value, _stateVariable.Value, StateUnit, Unit));

		#endregion

		#region IPrecisionSetting Members

		public int Precision
		{
			get => _precision;
			set
			{
				// No equality check is made; each assignment raises a change on Text.
				_precision = value;
				OnPropertyChanged("Text");
			}
		}

		#endregion

		#region IKnobSetting Members

		protected override void OnUnitChanged()
		{
			base.OnUnitChanged();
			OnPropertyChanged(nameof(HasIncrementDecrement));
		}

		/// <summary>
		/// True only when not reading and either an explicit IncrementAmount exists or KnobUtil
		/// finds a valid knob type for the base unit of StateUnit.
		/// </summary>
		public bool HasIncrementDecrement =>
			!_isReading && (IncrementAmount != null || KnobUtil.GetKnobType(UnitServices.GetBaseUnit(StateUnit), IsSampleRate) != KnobUtil.KnobType.Invalid);

        /// <summary>
        /// Sets/gets the magnitude of the property. Caller is responsible to ensure the amount is in the same
        /// magnitude as the selected knob (such that UnitServices.GetDouble[magnitude, IncrementAmount, CurrentUnit] == IncrementAmount
        /// is valid; e.g., 2Hz increment while unit is Ratio is not valid, but 2% increment while unit is Ratio is valid).
        /// </summary>
        public double? IncrementAmount { get; set; }

        public ICommand IncrementCommand => _incrementCommand;

        public ICommand DecrementCommand => _decrementCommand;

		/// <summary>
		/// The commands are disposed and set to null before the base is disposed; a handler added
		/// afterwards would recreate them through AddPropertyChangedHandler.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (_incrementCommand != null)
			{
				_incrementCommand.Dispose();
			}
			_incrementCommand = null;
			if (_decrementCommand != null)
			{
				_decrementCommand.Dispose();
			}
			_decrementCommand = null;
			base.Dispose(disposing);
		}

		#endregion

		/// <summary>
		/// Gets/sets whether or not knobs are spinning through states and must wait to send commands.
		/// </summary>
		public bool IsRegulating
		{ get => _isRegulating;
			// Raises a change on every assignment, even when the value is unchanged.
			set
			{
				_isRegulating = value;
				OnPropertyChanged(nameof(IsRegulating));
			}
		}

		public bool IsReading
		{
			get=> _isReading;
			set
			{
				// Setting this to true makes HasIncrementDecrement report false.
				_isReading = value;
				OnPropertyChanged(nameof(IsReading));
			}
		}
	}
}
