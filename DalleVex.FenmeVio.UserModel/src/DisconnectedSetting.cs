/*
 * A generic setting whose value lives elsewhere: reading, writing and the active flag all go
 * through delegates passed to the constructor. Setting Text parses the string with the subclass's
 * ParseText and assigns the result to Value. Setting Value runs the proposal through the validator
 * before storing it, then raises ValueChanged, PropertyChanged for Value, then TextChanged and
 * PropertyChanged for Text. Errors raised while setting are reported to ErrorService instead of
 * propagating. Most reads, writes and notifications go through InvokeServices.DoInvoke.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.FenmeVio.UserModel.Services;

namespace DalleVex.FenmeVio.UserModel
{
    public abstract class DisconnectedSetting<T> : MarshalByRefObject, ISetting
    {

        public event EventHandler TextChanged;
        public event EventHandler ValueChanged;

        /// <summary>
        /// initialValue is kept as the getter and called on every read, so it is not a one-time
        /// snapshot.
        /// </summary>
        protected DisconnectedSetting(Func<T> initialValue, Action<T> setVal, Func<bool> getActive, Func<T, T> validator) :
            base()
        {
            getVal = initialValue;
            this.setVal = setVal;
            this.getActive = getActive;
            this.validateProposal = validator;
        }

        public virtual string Text
        {
            get
            {
                // Unlike Value, this calls getVal directly rather than through
                // InvokeServices.DoInvoke.
                return getVal().ToString();
            }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    try
                    {
                        // The Value setter validates the parsed value and reports its own errors,
                        // so the exceptions caught here come mainly from ParseText.
                        Value = ParseText(value);
                        this.FireValueChanged();
                    }
                    catch (API.APException exc)
                    {
                        // API exceptions are reported unchanged, while any other exception is
                        // wrapped as ContinueBadValue before reporting.
                        ErrorService.ReportError(exc, false);
                    }
                    catch (Exception exc)
                    {
                        ErrorService.ReportError(ApiExtensions.MakeException(APError.ContinueBadValue, exc), false);
                    }
                });
            }
        }

        public void FireValueChanged()
        {
            InvokeServices.DoInvoke(() =>
            {
                if (ValueChanged != null)
                {
                    ValueChanged(this, EventArgs.Empty);
                }
                OnPropertyChanged("Value");
                this.FireTextChanged();
            });
        }

        private void FireTextChanged()
        {
            InvokeServices.DoInvoke(OnTextChanged);
        }

        protected Func<T> getVal;
        protected Action<T> setVal;
        private Func<bool> getActive;
        private Func<T, T> validateProposal;

        protected virtual void OnTextChanged()
        {
            InvokeServices.DoInvoke(() =>
            {
                if (TextChanged != null)
                {
                    TextChanged(this, EventArgs.Empty);
                }
                OnPropertyChanged("Text");
            });
        }

        public virtual string[] Values
        {
            // Always a one-element array holding the current value's text.
            get { return new string[] { getVal().ToString() }; }
        }

        public T Value
        {
            get
            {
                return InvokeServices.DoInvoke<T>(() =>
                {
                    return getVal();
                });
            }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    try
                    {
                        // The validator's result is what gets stored, not the raw proposal. If the
                        // validator or setVal throws, FireValueChanged is skipped and no events
                        // fire.
                        setVal(validateProposal(value));
                        this.FireValueChanged();
                    }
                    catch (API.APException exc)
                    {
                        ErrorService.ReportError(exc, false);
                    }
                    catch (Exception exc)
                    {
                        ErrorService.ReportError(ApiExtensions.MakeException(APError.ContinueBadValue, exc), false);
                    }
                });
            }
        }

        public bool Active
        {
            get
            {
                return InvokeServices.DoInvoke<bool>(() =>
                {
                    return getActive();
                });
            }
        }
        public bool IsEnabled
        {
            // IsEnabled mirrors Active, which is why OnActiveChanged raises PropertyChanged for
            // both names.
            get { return this.Active; }
        }

        /// <summary>
        /// Nothing here watches getActive, so callers must invoke this whenever the active state
        /// may have changed.
        /// </summary>
        public void OnActiveChanged()
        {
            InvokeServices.DoInvoke(() =>
            {
                if (ActiveChanged != null)
                {
                    ActiveChanged(this, EventArgs.Empty);
                }
                OnPropertyChanged("Active");
                OnPropertyChanged("IsEnabled");
            });
        }
        public event EventHandler ActiveChanged;
        /// <summary>
        /// Converts user text to T. It may throw on bad input, which the Text setter then reports.
        /// </summary>
        protected abstract T ParseText(string strVal);

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called internally on notification of PropertyChanged.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            InvokeServices.DoInvoke(() =>
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            });
        }

        public virtual void Dispose()
        {
            // Once these are cleared, reads and writes have no delegate left to call, so the
            // setting should not be used after Dispose.
            this.getVal = null;
            this.setVal = null;
            this.getActive = null;
            this.validateProposal = null;
        }
    }
}
