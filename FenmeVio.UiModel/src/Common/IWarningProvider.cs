using System.ComponentModel;

namespace FenmeVio.UiModel.Common
{
    /// <summary>Something with a warning text for the view to show; PropertyChanged tells when it changes.</summary>
    public interface IWarningProvider : INotifyPropertyChanged
    {
        string Warning { get; }

        bool HasWarning { get; }
    }
}
