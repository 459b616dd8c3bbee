using DalleVex.API;

namespace DalleVex.FenmeVio.UserModelServices
{
    /// <summary>
    /// On/off setting.
    /// </summary>
    public interface IBoolSetting : ISetting
    {
        bool Value { get; set; }
    }
}
