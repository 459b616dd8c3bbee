/*
 * Connectable control that can be asked to refresh its setting.
 */
using DalleVex.API;

namespace DalleVex.Components
{
    public interface ISettingControl : IConnectableControl
    {
        void RefreshSetting();
    }
}
