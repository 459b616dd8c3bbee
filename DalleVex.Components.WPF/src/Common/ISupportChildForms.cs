namespace DalleVex.Components.WPF.Common
{
    /// <summary>
    /// A hosted view that opens windows of its own (floating panels); the host closes them when
    /// the view goes away.
    /// </summary>
    public interface ISupportChildForms
    {
        void CloseFloatingWindows();
    }
}
