using DalleVex.API;

namespace DalleVex.FenmeVio.UserModelServices
{
    /// <summary>
    /// Text setting; a file name setting names the files it takes in <see cref="FileFilter"/>.
    /// </summary>
    public interface IStringSetting : ISetting
    {
        string Value { get; set; }

        string FileFilter { get; }
    }
}
