using System;
using System.Threading;
using System.Threading.Tasks;
using DalleVex.Common;

namespace FenmeVio.UiModel.Commands
{
    /// <summary>
    /// A command whose work is a task. While the work runs, Progress reports the seconds elapsed,
    /// once a second; an exception that the work ends with is handed to Exception rather than
    /// lost. Each value that canExecuteChanged pushes makes the views re-query CanExecute.
    /// </summary>
    public class AsyncCommand : IBasicCommand, IDisposable
    {
        private const int ProgressIntervalMs = 1000;

        private readonly Func<object, Task> _execute;
        private readonly Func<object, bool> _canExecute;
        private IDisposable _canExecuteSubscription;

        public AsyncCommand(Func<object, Task> execute, Func<object, bool> canExecute, IObservable<bool> canExecuteChanged)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
            _canExecuteSubscription = canExecuteChanged?.Subscribe(new CanExecuteObserver(this));
        }

        public event EventHandler CanExecuteChanged;

        public event EventHandler<int> Progress;

        public event EventHandler<ExceptionEventArgs> Exception;

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute(parameter);
        }

        public async void Execute(object parameter)
        {
            await ExecuteAsync(parameter);
        }

        /// <summary>Runs the work; its exception goes to the Exception event.</summary>
        private async Task ExecuteAsync(object parameter)
        {
            var seconds = 0;
            using (new Timer(_ => Progress?.Invoke(this, Interlocked.Increment(ref seconds)), null, ProgressIntervalMs, ProgressIntervalMs))
            {
                try
                {
                    await _execute(parameter);
                }
                catch (Exception ex)
                {
                    Exception?.Invoke(this, new ExceptionEventArgs(ex));
                }
            }
        }

        public void RaiseCanExecuteChanged()
        {
            // Values may be pushed from a worker thread; the views listen on the UI thread.
            InvokeServices.DoInvoke(() => CanExecuteChanged?.Invoke(this, EventArgs.Empty));
        }

        public void Dispose()
        {
            _canExecuteSubscription?.Dispose();
            _canExecuteSubscription = null;
            CanExecuteChanged = null;
        }

        private class CanExecuteObserver : IObserver<bool>
        {
            private readonly AsyncCommand _command;

            public CanExecuteObserver(AsyncCommand command)
            {
                _command = command;
            }

            public void OnNext(bool value)
            {
                _command.RaiseCanExecuteChanged();
            }

            public void OnError(Exception error)
            {
                _command.Exception?.Invoke(_command, new ExceptionEventArgs(error));
            }

            public void OnCompleted()
            {
                // Nothing more will come: let go of the source.
                _command._canExecuteSubscription?.Dispose();
                _command._canExecuteSubscription = null;
            }
        }
    }
}
