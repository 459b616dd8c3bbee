using DalleVex.API;

namespace DalleVex.FenmeVio.UserModelServices
{
    /// <summary>
    /// Row of on/off values (one per channel), edited as a whole.
    /// </summary>
    public interface IBoolArraySetting : ISetting
    {
        bool[] BoolValues { get; set; }

        int Count { get; }

        string PropertyName { get; }
    }
}
