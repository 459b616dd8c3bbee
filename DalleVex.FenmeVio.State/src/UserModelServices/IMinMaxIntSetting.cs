using System;

namespace DalleVex.FenmeVio.UserModelServices
{
    /// <summary>
    /// Whole-number setting with a range that may change while it is shown.
    /// </summary>
    public interface IMinMaxIntSetting : IIntSetting
    {
        int Minimum { get; }

        int Maximum { get; }

        event EventHandler RangeChanged;
    }
}
