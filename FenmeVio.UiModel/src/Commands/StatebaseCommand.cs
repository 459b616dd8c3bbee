using System;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using FenmeVio.UiModel.Common;

namespace FenmeVio.UiModel.Commands
{
    /// <summary>
    /// A command of a measurement view (Start, Analyze, Generate, Choose files) that follows the state: it can run
    /// while its active and available variables are true; IsAvailable shows or hides its button, IsBusy tells that
    /// the work it started runs (bench mode), and Warning is the text of the warning variable's value (-1: none).
    /// A change of any of these variables re-queries CanExecute and raises PropertyChanged for what it feeds.
    /// </summary>
    public class StatebaseCommand : NotifiableBase, IBasicCommand, IDisposable
    {
        private Action<object> _execute;
        private IBoolKind_ReadOnly _active;
        private IBoolKind_ReadOnly _available;
        private IBoolKind_ReadOnly _busy;
        private IEnumKind_ReadOnly<APWarning> _warning;

        public StatebaseCommand(Action<object> execute, IBoolKind_ReadOnly active, IBoolKind_ReadOnly available,
            IBoolKind_ReadOnly busy = null, IEnumKind_ReadOnly<APWarning> warning = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _active = active;
            _available = available;
            _busy = busy;
            _warning = warning;
            if (_active != null)
                _active.ValueChanged += OnActiveChanged;
            if (_available != null)
                _available.ValueChanged += OnAvailableChanged;
            if (_busy != null)
                _busy.ValueChanged += OnBusyChanged;
            if (_warning != null)
                _warning.ValueChanged += OnWarningChanged;
        }

        public event EventHandler CanExecuteChanged;

        /// <summary>Whether the command's button shows: its available variable is true, or it has none.</summary>
        public bool IsAvailable => _available == null || _available.Value;

        /// <summary>Whether the command is enabled: its active variable is true, or it has none.</summary>
        public bool IsActive => _active == null || _active.Value;

        /// <summary>Whether the work the command started runs now.</summary>
        public bool IsBusy => _busy != null && _busy.Value;

        /// <summary>The text of the current warning, or null when there is none.</summary>
        public string Warning
        {
            get
            {
                if (_warning == null || (int)_warning.Value == -1)
                    return null;
                return ResourceService.GetString(_warning.Value);
            }
        }

        public bool CanExecute(object parameter)
        {
            return _execute != null && IsActive && IsAvailable;
        }

        public void Execute(object parameter)
        {
            if (CanExecute(parameter))
                _execute(parameter);
        }

        public void RaiseCanExecuteChanged()
        {
            // The state changes on its own thread; the views listen on the UI thread.
            InvokeServices.DoInvoke(() => CanExecuteChanged?.Invoke(this, EventArgs.Empty));
        }

        private void OnActiveChanged(object sender, EventArgs e)
        {
            RaiseCanExecuteChanged();
            InvokeServices.DoInvoke(() => RaisePropertyChanged(nameof(IsActive)));
        }

        private void OnAvailableChanged(object sender, EventArgs e)
        {
            RaiseCanExecuteChanged();
            InvokeServices.DoInvoke(() => RaisePropertyChanged(nameof(IsAvailable)));
        }

        private void OnBusyChanged(object sender, EventArgs e)
        {
            InvokeServices.DoInvoke(() => RaisePropertyChanged(nameof(IsBusy)));
        }

        private void OnWarningChanged(object sender, EventArgs e)
        {
            InvokeServices.DoInvoke(() => RaisePropertyChanged(nameof(Warning)));
        }

        public void Dispose()
        {
            if (_active != null)
                _active.ValueChanged -= OnActiveChanged;
            if (_available != null)
                _available.ValueChanged -= OnAvailableChanged;
            if (_busy != null)
                _busy.ValueChanged -= OnBusyChanged;
            if (_warning != null)
                _warning.ValueChanged -= OnWarningChanged;
            _active = _available = _busy = null;
            _warning = null;
            _execute = null;
            CanExecuteChanged = null;
        }
    }
}
