using DalleVex.API;

namespace DalleVex.FenmeVio.UserModelServices
{
    /// <summary>
    /// Whole-number setting.
    /// </summary>
    public interface IIntSetting : ISetting
    {
        int Value { get; set; }

        /// <summary>
        /// What the number stands for ("InputChannel", "OutputChannel"), or empty for a plain number.
        /// </summary>
        string FieldType { get; }
    }
}
