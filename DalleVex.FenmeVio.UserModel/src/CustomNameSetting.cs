using System;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel {
	/// <summary>
	/// Represents a setting that has a custom name as set by the user and a second , base name also displayed as this setting's text
	/// </summary>
	public class CustomNameSetting : StringSetting {
		private IStringKind_ReadOnly computedName;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="customName">The variable with the user defined custom name</param>
		/// <param name="computedName">The variable with the computed name shown as the setting's text</param>
		public CustomNameSetting( IStringKind_ReadWrite customName, IStringKind_ReadOnly computedName):base(customName) {
			this.computedName = computedName;
			// Changes to the computed name are passed on as this setting's ValueChanged, because
			// Text reads from it.
			this.computedName.ValueChanged += computedName_ValueChanged;
			
		}
		private void computedName_ValueChanged(object sender, EventArgs e) {
			OnValueChanged( this, e);
		}
		/// <summary>
		/// The text of the setting (usually the value of the custom name variable if defined or the value of the base name)
		/// </summary>
		/// <remarks>When assigning a value, the value will be assigned to the custom name. The base name is read only. 
		/// </remarks>
		public override string Text {
			get {
				return InvokeServices.DoInvoke( () => {
					// Text always reads the computed name, not the custom name, so after a write
					// the text shown is whatever the computed name becomes.
					return computedName.Value;
				});
			}
			set {
				 // Writes go to the custom name variable through StringSetting, along with its
				 // validation and error handling.
				 base.Text = value;
			}
		}
		/// <summary>
		/// Disposes the setting
		/// </summary>
		/// <param name="disposing">True if the object is being over written</param>
		protected override void Dispose(bool disposing) {
			// Unsubscribing here releases the handler that the constructor attached to
			// computedName.
			computedName.ValueChanged -= computedName_ValueChanged;
			computedName = null;
			base.Dispose(disposing);
		}
	}
}
