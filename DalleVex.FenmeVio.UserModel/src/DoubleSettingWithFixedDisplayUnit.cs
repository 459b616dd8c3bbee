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
	/// This IDoubleSetting shows its value in the display unit of its corresponding state variable; setting a value never changes that display unit.
	/// </summary>
	public class DoubleSettingWithFixedDisplayUnit : DoubleSetting
	{ 
		#region Fields
		readonly IDoubleKind_ReadWrite var;
		#endregion
		#region Constructors
		public DoubleSettingWithFixedDisplayUnit(IDoubleKind_ReadWrite var, ICustomKind_ReadOnly<ReferencedValues> unitReferences)
			: base(var, unitReferences, null) {

			this.var = var;
		}
		#endregion
		#region Public Properties
		/// <summary>
		/// The value of the setting as a string
		/// </summary>
		public override string Text {
			get {
				// Precision of -1 means none was set, so the default formatting of UnitServices is
				// used.
				if (Precision != -1) {
					return InvokeServices.DoInvoke(() => UnitServices.GetString(unitReferences.Value, var.Value, var.DisplayUnit.Value, var.DisplayUnit.Value, Precision));
				} else {
					return InvokeServices.DoInvoke(() => UnitServices.GetString(unitReferences.Value, var.Value, var.DisplayUnit.Value, var.DisplayUnit.Value));
				}
			}
			set {
				InvokeServices.DoInvoke(() => {
					Unit originalUnit = var.DisplayUnit.Value;

					double v;
					try {
						// The parsed unit goes into originalUnit but is never committed, so typing
						// "5 V" while the display shows mV stores the value and keeps mV as the
						// display unit.
						v = UnitServices.GetDouble(unitReferences.Value, value, var.DisplayUnit.Value, var.Value, out originalUnit);
					} catch (APException exception) {
						ErrorService.ReportError(exception);
						return;
					} catch (Exception exception) {
						ErrorService.ReportError(ApiExtensions.MakeException(APError.AccessFailed, exception));
						return;
					}
					try {
						//Store changes in list
						var changes = new[] { new ScalarChange(var, v) };

						//Do the commits
						OmManager.Instance.CommitMultipleChanges(changes);

					} catch (APException exception) {
						ErrorService.ReportError(exception);
						return;
					} catch (Exception exception) {
						ErrorService.ReportError(ApiExtensions.MakeException(APError.AccessFailed, exception));
						return;
					}

					// Reached only when both parsing and the commit succeed; failures are reported
					// and return early.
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
					// Sets the variable directly, with no parsing and no reporting through
					// ErrorService.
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
					//Get the units in the family for the unit being displayed
					foreach (Unit u in UnitServices.GetUnitFamily(var.DisplayUnit.Value)) {
						availableValues.Add(UnitServices.GetString(unitReferences.Value, var.Value, var.DisplayUnit.Value, u));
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
					List<string> availableValues = new List<string>(UnitList.Count);
					//Get the units in the family for the unit being displayed
					foreach (Unit u in UnitServices.GetUnitFamily(var.DisplayUnit.Value)) {
						availableValues.Add(UnitServices.GetStringWithRefInfoIfAny(unitReferences.Value, var.Value, var.DisplayUnit.Value, u));
					}
					return availableValues.ToArray();
				});
			}
		}

		#endregion
	}
}
