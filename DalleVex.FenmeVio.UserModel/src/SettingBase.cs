namespace DalleVex.FenmeVio.UserModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using DalleVex.API;
    using DalleVex.Common;
    using DalleVex.FenmeVio.State.Facade;

    /// <summary>
    /// Base of the user model's settings: the change notices a control or an API client listens
    /// to (ValueChanged, TextChanged, ActiveChanged, PropertyChanged), the before-change veto and
    /// the guarded write that subclasses run their value changes through.
    /// </summary>
    public abstract class SettingBase : MarshalByRefObject, INotifyPropertyChanged, IDisposable
    {
        private PropertyChangedEventHandler _propertyChanged;
        private EventHandler _activeChanged;

        public event EventHandler ValueChanged;

        public event EventHandler TextChanged;

        /// <summary>
        /// Raised before a value is changed; a listener that sets Cancel keeps the old value.
        /// </summary>
        public event CancelEventHandler BeforeValueChanged;

        /// <summary>
        /// Raised when a write of the value is refused; a listener may drop the refusal or have
        /// the write made again with changes of its own (see <see cref="ExceptionRetryEventArgs"/>).
        /// </summary>
        public event EventHandler<ExceptionRetryEventArgs> OnException;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { AddPropertyChangedHandler(value); }
            remove { RemovePropertyChangedHandler(value); }
        }

        public virtual event EventHandler ActiveChanged
        {
            add { _activeChanged += value; }
            remove { _activeChanged -= value; }
        }

        /// <summary>
        /// The setting's value as text; setting it parses the text.
        /// </summary>
        public abstract string Text { get; set; }

        public virtual bool Active => true;

        public virtual bool IsEnabled => Active;

        protected virtual void AddPropertyChangedHandler(PropertyChangedEventHandler handler)
        {
            _propertyChanged += handler;
        }

        protected virtual void RemovePropertyChangedHandler(PropertyChangedEventHandler handler)
        {
            _propertyChanged -= handler;
        }

        protected void OnPropertyChanged(string propertyName)
        {
            InvokeServices.DoInvoke(() => _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)));
        }

        /// <summary>
        /// Tells listeners that the value changed; the text shown follows the value, so the text
        /// notices are raised too. Subclasses hook this to their state variables' ValueChanged.
        /// </summary>
        protected void OnValueChanged(object sender, EventArgs e)
        {
            InvokeServices.DoInvoke(() =>
            {
                ValueChanged?.Invoke(this, EventArgs.Empty);
                OnPropertyChanged("Value");
                OnTextChanged(sender, e);
            });
        }

        protected void FireOnValueChanged()
        {
            OnValueChanged(this, EventArgs.Empty);
        }

        protected internal virtual void OnTextChanged(object sender, EventArgs e)
        {
            InvokeServices.DoInvoke(() =>
            {
                TextChanged?.Invoke(this, EventArgs.Empty);
                OnPropertyChanged(nameof(Text));
            });
        }

        /// <summary>
        /// Tells listeners that Active and IsEnabled may read differently now.
        /// </summary>
        protected void NotifyActiveChanged()
        {
            InvokeServices.DoInvoke(() =>
            {
                _activeChanged?.Invoke(this, EventArgs.Empty);
                OnPropertyChanged(nameof(Active));
                OnPropertyChanged(nameof(IsEnabled));
            });
        }

        /// <summary>
        /// Asks the BeforeValueChanged listeners; true means one of them cancelled the change.
        /// </summary>
        protected bool OnBeforeValueChanged()
        {
            var handler = BeforeValueChanged;
            if (handler == null)
            {
                return false;
            }

            var args = new CancelEventArgs();
            handler(this, args);
            return args.Cancel;
        }

        /// <summary>
        /// Runs a write of the value. When the write is refused (text that does not parse, a value
        /// the state variable rejects), the OnException listeners are asked first: on Retry the
        /// write is made again in one transaction with the changes they added, on Handled the
        /// refusal ends here. Otherwise listeners are told the text changed so that a control
        /// shows the value that stays, and the refusal goes on to the caller.
        /// </summary>
        protected void TrySetValue(Action setValue)
        {
            try
            {
                setValue();
            }
            catch (APException ex) when (OnException != null)
            {
                var args = new ExceptionRetryEventArgs(ex);
                OnException?.Invoke(this, args);
                if (args.Retry)
                {
                    RetrySetValue(setValue, args.Changes);
                    return;
                }

                OnTextChanged(this, EventArgs.Empty);
                if (!args.Handled)
                    throw;
            }
            catch
            {
                OnTextChanged(this, EventArgs.Empty);
                throw;
            }
        }

        private void RetrySetValue(Action setValue, IEnumerable<Om.StatebaseServices.StatebaseChange> changes)
        {
            try
            {
                using (OmManager.Instance.MultipleChangeWrapper)
                {
                    OmManager.Instance.CommitMultipleChanges(changes);
                    setValue();
                }
            }
            catch
            {
                OnTextChanged(this, EventArgs.Empty);
                throw;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ValueChanged = null;
                TextChanged = null;
                BeforeValueChanged = null;
                OnException = null;
                _propertyChanged = null;
                _activeChanged = null;
            }
        }
    }
}
