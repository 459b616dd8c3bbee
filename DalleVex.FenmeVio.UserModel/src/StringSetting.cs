using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel
{
	/// <summary>
	/// Class that represents a setting that deals with strings
	/// </summary>
	public class StringSetting : Setting, IStringSetting {
		#region Fields
		readonly IStringKind_ReadWrite sv;
		//stores the validator
		readonly Func<string, string> _validator;
		#endregion

		#region Constructors
		/// <summary>
		/// Constructor of the StringSettigClass
		/// </summary>
		/// <param name="sv">the state variable the setting is corresponding to</param>
		/// <param name="validator">A function that will get called to validate any values set to this setting</param>
		public StringSetting( IStringKind_ReadWrite sv, Func<string, string> validator = null)
			: base(sv) {

				this.sv = sv;
				// With no validator given, the proposed text is stored unchanged.
				_validator = validator ?? new Func<string, string>(DefaultValidator);
		}
		#endregion
		#region Private Methods
		private static string DefaultValidator(string proposal) {
			return proposal;
		}
		/// <summary>
		/// Adds a change to a collect of statebase changes if the value has changed
		/// </summary>
		/// <param name="newValue">The new value that should be committed</param>
		/// <param name="changes">the list of changes that the change should be added to if it has a different value than the one of its state variable</param>
		protected override void AddStatebaseChange(object newValue, IList<StatebaseChange> changes)
		{
			// A change is added only when the value really differs, so committing the same string
			// again adds nothing to the batch.
			if( !Value.Equals(newValue) ) {
				changes.Add(new ScalarChange(StateVariable, newValue) );
			}
		}
		#endregion
		#region Public Properties

		/// <summary>
		/// Gets the FileFilter. Only set if corresponding state variable has a FileFilter.
		/// </summary>
		public string FileFilter {
			get {
				return sv.FileFilter;
			}
		}

		/// <summary>
		/// Strings representing the values of the setting
		/// </summary>
		public override string[] Values {
			get {
				// With no list of allowed values on the variable, the only choice offered is the
				// current text.
				return sv.Values ?? new[] { Text };
			}
		}
		/// <summary>
		/// String giving the text associated with the setting
		/// </summary>
		public override string Text {
			get {
				return InvokeServices.DoInvoke(() => {
					return sv.Value;
				});
			}
			set {
				InvokeServices.DoInvoke(() => {
					TrySetValue(() => {
						// The validator runs inside TrySetValue, so an exception from it is
						// handled in the same way as a failed write.
						sv.Value = _validator(value);
					});
				});
			}
		}
		/// <summary>
		/// The value of the setting
		/// </summary>
		public string Value {
			// Value and Text are the same thing, so subclasses that override Text also change what
			// Value returns.
			get { return Text; }
			set { Text = value; }
		}
		#endregion
	}
}
