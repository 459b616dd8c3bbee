using System;
using System.Windows;

namespace DalleVex.Components.WPF
{
    /// <summary>
    /// The window in which a Windows audio format is chosen (the DataContext's). It closes itself
    /// when the close signal it is given fires, with the signal's value as its result.
    /// </summary>
    public partial class WindowsAudioFormatSelectionControl : Window
    {
        private readonly IDisposable _closeSubscription;

        public WindowsAudioFormatSelectionControl(IObservable<bool> closeSignal)
        {
            InitializeComponent();
            _closeSubscription = closeSignal.Subscribe(new CloseObserver(this));
            Closed += (s, e) => _closeSubscription.Dispose();
        }

        private void CloseWith(bool result)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                if (IsLoaded)
                {
                    DialogResult = result;
                }
            }));
        }

        private sealed class CloseObserver : IObserver<bool>
        {
            private readonly WindowsAudioFormatSelectionControl _window;

            public CloseObserver(WindowsAudioFormatSelectionControl window)
            {
                _window = window;
            }

            public void OnNext(bool value) => _window.CloseWith(value);

            public void OnError(Exception error) => _window.CloseWith(false);

            public void OnCompleted()
            {
            }
        }
    }
}
