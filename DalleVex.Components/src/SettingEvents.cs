using System;
using DalleVex.API;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.Components
{
    /// <summary>
    /// Subscribes a setting control to the events of its setting, or unsubscribes it: active state,
    /// value and text; the unit where the setting has one, the list where its list of values changes. A null
    /// setting or handler is passed over. On subscribing, each handler is called once, so the control
    /// shows the setting as it is now (this is how a control follows a new setting, or one set again
    /// by RefreshSetting).
    /// </summary>
    internal static class SettingEvents
    {
        public static void ManageSubscriptions(IBaseSetting setting, bool subscribe, EventHandler activeChanged, EventHandler valueChanged,
                                               EventHandler textChanged = null, EventHandler unitChanged = null, EventHandler listChanged = null)
        {
            if (setting == null)
            {
                return;
            }
            if (activeChanged != null)
            {
                if (subscribe) setting.ActiveChanged += activeChanged; else setting.ActiveChanged -= activeChanged;
            }
            if (valueChanged != null)
            {
                if (subscribe) setting.ValueChanged += valueChanged; else setting.ValueChanged -= valueChanged;
            }
            if (textChanged != null)
            {
                if (subscribe) setting.TextChanged += textChanged; else setting.TextChanged -= textChanged;
            }
            if (unitChanged != null && setting is IUnitSettings unitSetting)
            {
                if (subscribe) unitSetting.UnitChanged += unitChanged; else unitSetting.UnitChanged -= unitChanged;
            }
            if (listChanged != null && setting is IVariableListSetting listSetting)
            {
                if (subscribe) listSetting.ListChanged += listChanged; else listSetting.ListChanged -= listChanged;
            }
            if (subscribe)
            {
                activeChanged?.Invoke(setting, EventArgs.Empty);
                valueChanged?.Invoke(setting, EventArgs.Empty);
                textChanged?.Invoke(setting, EventArgs.Empty);
                if (setting is IUnitSettings)
                {
                    unitChanged?.Invoke(setting, EventArgs.Empty);
                }
                if (setting is IVariableListSetting)
                {
                    listChanged?.Invoke(setting, EventArgs.Empty);
                }
            }
        }
    }
}
