/*
 * Presents one flag of an enum as a checkable item whose state is read and written through
 * caller-supplied delegates. Any listed statevar changing raises an IsEnabled notification, and
 * Dispose unsubscribes from them.
 */
using System;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.UserModel.Services;

namespace DalleVex.FenmeVio.UserModel.Bluetooth
{
	public class CheckableFlaggedEnumSetting<T> : CheckableFlaggedEnumSettingBase, IDisposable where T : struct
	{
		private IScalarKind[] _stateVars;
		private readonly Func<T, bool> _getChecked;
		private readonly Action<T, bool> _setChecked;

		public CheckableFlaggedEnumSetting(T enumVal, Action<T, bool> setChecked, Func<T, bool> getChecked, params IScalarKind[] stateVars)
		{
			_stateVars = stateVars;
			// With no statevars passed, IsEnabled changes are announced only by the setter.
			foreach (var stateVar in _stateVars)
			{
				stateVar.ValueChanged += StateVarOnValueChanged;
			}
			_setChecked = setChecked;
			_getChecked = getChecked;
			EnumValue = enumVal;
		}

		private void StateVarOnValueChanged(object sender, EventArgs eventArgs)
		{
			OnPropertyChanged("IsEnabled");
		}

		public override bool IsEnabled
		{
			get { return _getChecked(EnumValue); }
			set
			{
				// When the setter delegate throws APException, the error is reported and no
				// IsEnabled notification is raised.
				try
				{
					_setChecked(EnumValue, value);
					OnPropertyChanged("IsEnabled");
				}
				catch (APException ex)
				{
					ErrorService.ReportError(ex, false);
				}
			}
		}

		public T EnumValue { get; private set; }

		public override string Name
		{
			// T must be an enum type, otherwise the cast to Enum throws.
			get { return ResourceService.GetString((Enum)(object)EnumValue); }
		}

		public override void Dispose()
		{
			foreach (var stateVar in _stateVars)
			{
				stateVar.ValueChanged -= StateVarOnValueChanged;
			}
			_stateVars = null;
		}
	}
}
