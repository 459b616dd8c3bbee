using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel
{
	/// <summary>
	/// This IDoubleSetting uses and allows the user to change the display unit on it's corresponding state variable instead of changing the state variable's base unit.
	/// </summary>
	public class DoubleSettingUsingDisplayUnitInsteadOfBaseUnit : DoubleSetting
	{
		#region Fields
		readonly IDoubleKind_ReadWrite var;
		readonly bool _canChangeUnit;
		readonly Func<double, string> _getValueAsString;
		readonly Func<string, double, double> _getValueAsDouble;
		#endregion
		#region Constructors
		/// <summary>
		/// Constructor for the DoubleSettingUsingDisplayUnitInsteadOfBaseUnit class. 
		/// </summary>
		/// <param name="var">The variable associated with the setting</param>
		/// <param name="unitReferences">A reference ot the option's reference values for converstion</param>
		/// <param name="canchangeUnit">Determines if the setting will allow users to change the unit type or leave it fixed to the display unit as defined on the state variable</param>
		/// <param name="getValueAsString">Optional overriding function for converting a double value to a string</param>
		/// <param name="getValueAsDouble">Optional overriding function for converting a string to a double value</param>
		public DoubleSettingUsingDisplayUnitInsteadOfBaseUnit(IDoubleKind_ReadWrite var, ICustomKind_ReadOnly<ReferencedValues> unitReferences, bool canchangeUnit = true, Func<double, string> getValueAsString = null, Func<string, double, double> getValueAsDouble = null)
			: base(var, unitReferences, null) {

			this.var = var;
			this._canChangeUnit = canchangeUnit;
			this._getValueAsString = getValueAsString;
			this._getValueAsDouble = getValueAsDouble;
		}
		#endregion
		#region Public Properties
		/// <summary>
		/// The value of the setting as a string
		/// </summary>
		public override string Text {
			get {
				return InvokeServices.DoInvoke(() => {
					if (_getValueAsString == null) {
						if (Precision != -1) {
							return UnitServices.GetString(unitReferences.Value, var.Value, var.DisplayUnit.Value, var.DisplayUnit.Value, Precision);
						} else {
							return UnitServices.GetString(unitReferences.Value, var.Value, var.DisplayUnit.Value, var.DisplayUnit.Value);
						}
					} else {
						return _getValueAsString(var.Value);
					}
				});
			}
			set {
				InvokeServices.DoInvoke(() => {
					// The unit the text was entered in is captured by the out parameter below; it
					// starts as the current display unit so it is defined on every path.
					Unit originalUnit = var.DisplayUnit.Value;

					double v;
					try {
						if (_getValueAsDouble != null) {
							//First attempt to convert using a custom function defined by parent class (e.g TimeToPercentCycleTimeSetting)
							v = _getValueAsDouble(value, var.Value);
						} else {
							//Normal conversion to number (e.g. "123 mV" to 0.123)
							v = UnitServices.GetDouble(unitReferences.Value, value, var.DisplayUnit.Value, var.Value, out originalUnit);
						}
					} catch (APException exception) {
						ErrorService.ReportError(exception);
						return;
					} catch (Exception exception) {
						ErrorService.ReportError(ApiExtensions.MakeException(APError.AccessFailed, exception));
						return;
					}
					try {
						//Store changes in list
						List<StatebaseChange> changes = new List<StatebaseChange>();

						//Check if we have to change the unit of the setting or if it's pegged to a specific unit
						if (!this._canChangeUnit) {
							//Pegged to a specific unit, commit back to corresponding state variable
							v = UnitServices.GetDouble(unitReferences.Value, v, var.DisplayUnit.Value, var.DisplayUnit.Value);
							changes.Add(new ScalarChange(var, v));
						} else {
							//Allowed to change display unit
							//Commit new value back to corresponding state variable
							changes.Add(new ScalarChange(var, v));
							//Commit new unit back to the state variable for the unit
							changes.Add(new ScalarChange(var.DisplayUnit, originalUnit));
						}

						//Do the commits
						OmManager.Instance.CommitMultipleChanges(changes);

					} catch (APException exception) {
						ErrorService.ReportError(exception);
						return;
					} catch (Exception exception) {
						ErrorService.ReportError(ApiExtensions.MakeException(APError.AccessFailed, exception));
						return;
					}

					// Raised only after a successful parse and commit.
					OnValueChanged(this, EventArgs.Empty);

				});
			}
		}
		/// <summary>
		/// The value as a double
		/// </summary>
		public override double Value {
			get {
				return InvokeServices.DoInvoke(() => var.Value);
			}
			set {
				InvokeServices.DoInvoke(() => {
					// Writes the state variable directly, skipping parsing, unit handling and
					// error reporting.
					var.Value = value;
					OnValueChanged(this, EventArgs.Empty);
				});
			}
		}
		/// <summary>
		/// Values available for the setting
		/// </summary>
		public override string[] Values {
			get {
				return InvokeServices.DoInvoke(() => {
					List<string> availableValues = new List<string>();
					// With a changeable unit there is one entry per unit in the display unit's
					// family, all showing the same value; otherwise the list is just the current
					// Text.
					if (_canChangeUnit) {
						//Get the units in the family for the unit being displayed
						foreach (Unit u in UnitServices.GetUnitFamily(var.DisplayUnit.Value)) {
							availableValues.Add(UnitServices.GetString(unitReferences.Value, var.Value, var.DisplayUnit.Value, u));
						}
					} else {
						//Only show value for the setting
						availableValues.Add(Text);
					}
					return availableValues.ToArray();
				});
			}
		}
		/// <summary>
		/// Values available for the setting
		/// </summary>
		public override string[] ValuesWithReferenceValue {
			get {
				return InvokeServices.DoInvoke(() => {
					// UnitList.Count only sets the starting capacity; the real length comes from
					// the unit family or is one.
					List<string> availableValues = new List<string>(UnitList.Count);

					if (_canChangeUnit) {
						//Get the units in the family for the unit being displayed
						foreach (Unit u in UnitServices.GetUnitFamily(var.DisplayUnit.Value)) {
							availableValues.Add(UnitServices.GetStringWithRefInfoIfAny(unitReferences.Value, var.Value, var.DisplayUnit.Value, u));
						}
					} else {
						//Only show value for the setting
						availableValues.Add(Text);
					}
					return availableValues.ToArray();
				});
			}
		}
		#endregion
	}
}
