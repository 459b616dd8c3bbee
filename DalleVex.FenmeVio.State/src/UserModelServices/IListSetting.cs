using System;
using DalleVex.API;

namespace DalleVex.FenmeVio.UserModelServices
{
    /// <summary>
    /// Setting that takes only one of its <see cref="IBaseSetting.Values"/>; a control shows it as a fixed list.
    /// </summary>
    public interface IListSetting : ISetting
    {
    }

    /// <summary>
    /// List setting whose list of values changes with other settings.
    /// </summary>
    public interface IVariableListSetting : IListSetting
    {
        event EventHandler ListChanged;
    }
}
