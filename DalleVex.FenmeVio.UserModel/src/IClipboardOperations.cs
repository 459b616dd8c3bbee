/*
 * Stores, tests for and reads clipboard data keyed by a format string.
 */
namespace DalleVex.FenmeVio.UserModel
{
    public interface IClipboardOperations
    {
        void SetData(string format, object data);

        bool ContainsData(string format);

        object GetData(string format);
    }
}
