/*
 * An enum setting for the weighting filter type that also calls OnValueChanged when the state
 * variable's active status changes. While the variable is inactive, it shows a not-active text
 * instead of the value.
 */
using System;

using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Measurements {
	public class WeightingFilterTypeSetting : EnumSetting<WeightingFilterType> {

		public WeightingFilterTypeSetting(IEnumKind_ReadWrite<WeightingFilterType> sv, Func<WeightingFilterType, bool> includeFn) : base(sv, includeFn) {
			((IScalarKind)sv).ActiveChanged += this.sv_ActiveChanged;
		}

		private void sv_ActiveChanged(object sender, EventArgs e) {
			this.OnValueChanged(this, e);
		}

		/// <summary>
		/// Unsubscribes before base disposal so the state variable stops holding a reference to
		/// this setting.
		/// </summary>
		protected override void Dispose(bool disposing) {
			this.StateVariable.ActiveChanged -= this.sv_ActiveChanged;
			base.Dispose(disposing);
		}

		public override string Text {
			get {
				return InvokeServices.DoInvoke(() => {
					return this.Active ? base.Text : ResourceService.ToResourceString(ResourceString.spa_NotActive);
				});
			}
			set {
				// Forwards the text to base.Text through cvt inside DoInvoke; the value returned
				// from the lambda is discarded.
				InvokeServices.DoInvoke(() => {
					this.cvt(value);
					return value;
				});
			}
		}

		private void cvt(string value) {
			base.Text = value;
		}

	}
}
