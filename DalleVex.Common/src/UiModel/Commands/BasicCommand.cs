using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace FenmeVio.UiModel.Commands
{
    /// <summary>
    /// A command over an execute action and an optional can-execute check. CanExecuteChanged is
    /// raised by RaiseCanExecuteChanged, and by every change that the command was told to Observe;
    /// Dispose drops those observations so the observed objects do not keep the command alive.
    /// </summary>
    public class BasicCommand : IBasicCommand, IDisposable
    {
        private readonly Action<object> _execute;
        private readonly Func<object, bool> _canExecute;
        private readonly List<Action> _unobserve = new List<Action>();

        public BasicCommand(Action execute)
            : this(_ => execute(), (Func<object, bool>)null)
        {
        }

        public BasicCommand(Action execute, Func<bool> canExecute)
            : this(_ => execute(), canExecute == null ? (Func<object, bool>)null : _ => canExecute())
        {
        }

        public BasicCommand(Action<object> execute)
            : this(execute, (Func<object, bool>)null)
        {
        }

        public BasicCommand(Action<object> execute, Func<bool> canExecute)
            : this(execute, canExecute == null ? (Func<object, bool>)null : _ => canExecute())
        {
        }

        public BasicCommand(Action<object> execute, Func<object, bool> canExecute)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Re-queries CanExecute whenever the source raises PropertyChanged for the property.</summary>
        public BasicCommand Observe(INotifyPropertyChanged source, string propertyName)
        {
            PropertyChangedEventHandler handler = (sender, e) =>
            {
                if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == propertyName)
                {
                    RaiseCanExecuteChanged();
                }
            };
            source.PropertyChanged += handler;
            _unobserve.Add(() => source.PropertyChanged -= handler);
            return this;
        }

        /// <summary>
        /// Re-queries CanExecute whenever the event that subscribe attaches to is raised; unsubscribe
        /// detaches it again on Dispose.
        /// </summary>
        public BasicCommand Observe(Action<EventHandler> subscribe, Action<EventHandler> unsubscribe)
        {
            EventHandler handler = (sender, e) => RaiseCanExecuteChanged();
            subscribe(handler);
            _unobserve.Add(() => unsubscribe(handler));
            return this;
        }

        public void Dispose()
        {
            foreach (var unobserve in _unobserve)
            {
                unobserve();
            }
            _unobserve.Clear();
            CanExecuteChanged = null;
        }
    }
}
