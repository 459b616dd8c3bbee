using System;
using DalleVex.API;

namespace DalleVex.FenmeVio.UserModelServices
{
    /// <summary>
    /// Setting holding one member of an enum whose type is known only from the value itself.
    /// </summary>
    public interface IEnumSetting : ISetting
    {
        Enum Value { get; set; }
    }

    /// <summary>
    /// Setting holding one member of the enum <typeparamref name="T"/>.
    /// </summary>
    public interface IEnumSetting<T> : ISetting
    {
        T Value { get; set; }
    }
}
