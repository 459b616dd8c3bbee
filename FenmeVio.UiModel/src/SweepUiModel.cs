using System;
using System.ComponentModel;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Base of the WPF models of a nested sweep's parts (switcher, DCX ports): they raise PropertyChanged for the
    /// values they forward and let go of their settings in Dispose.
    /// </summary>
    public abstract class SweepUiModel : INotifyPropertyChanged, IDisposable
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public abstract void Dispose();
    }
}
