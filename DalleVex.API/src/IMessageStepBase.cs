/*
 * A sequence step that shows a message, as plain Text or as RTF, with an optional image loaded
 * from a file.
 */
namespace DalleVex.API
{
    public interface IMessageStepBase : ISequenceStep
    {
        bool Enabled { get; set; }
        string Text { get; set; }
        string RTF { get; set; }

        void LoadImageFile(string fileName, bool replaceIfExists);
        string SelectedImage { get; set; }
    }
}
