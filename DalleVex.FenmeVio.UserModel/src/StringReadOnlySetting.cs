/*
 * Wraps a read-only string state variable as a read-only setting. Each value change on the
 * variable is raised again as both ValueChanged and TextChanged, with this wrapper as sender.
 * Activity comes from the variable's Data activation rule, and ActiveChanged handlers are attached
 * straight to the variable. The constructor subscribes to the variable, and Dispose unsubscribes
 * and clears the reference, so members that read the variable cannot be used after Dispose.
 */
using System;
using DalleVex.API;
using DalleVex.Om.Common;
namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// A read-only setting implementation.
    /// </summary>
    public class StringReadOnlySetting : IReadOnlySetting
    {
        private DalleVex.Om.Common.IStringKind_ReadOnly _var;
        public StringReadOnlySetting(DalleVex.Om.Common.IStringKind_ReadOnly var)
        {
            this._var = var;

            // This subscription is the one Dispose removes.
            _var.ValueChanged += OnValueChanged;
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            ValueChanged?.Invoke(this, e);
            TextChanged?.Invoke(this, e);
        }

        public event EventHandler TextChanged;
        public event EventHandler ValueChanged;

        public string[] Values
        {
            get
            {
                // A new one-element array is built on every read.
                return new string[] { _var.Value };
            }
        }

        public bool Active
        {
            get
            {
                return _var.IsActive(Om.Common.ActiveRuleType.Data);
            }
        }

        public bool IsEnabled
        {
            get
            {
                return this.Active;
            }
        }

        private int _activeSubscribers;
        public event System.EventHandler ActiveChanged
        {
            add
            {
                // Handlers go directly onto the variable's event; the counter only tracks the net
                // number added.
                _var.ActiveChanged += value;

                _activeSubscribers++;
            }
            remove
            {
                _var.ActiveChanged -= value;

                _activeSubscribers--;
            }
        }

        public string Text
        {
            get
            {
                // Unlike Values, the read is routed through InvokeServices.DoInvoke.
                return DalleVex.Common.InvokeServices.DoInvoke(
                    new DalleVex.Common.InvokeServices.MethodInvoke<string>(delegate() {
                        return _var.Value;
                    }));
            }
            set
            {
                throw new System.NotSupportedException();
            }
        }

        public IScalarKind StateVariable
        {
            get
            {
                return this._var;
            }
        }

        public void Dispose()
        {
            _var.ValueChanged -= OnValueChanged;

            // After this, any member that reads the variable dereferences null.
            _var = null;
        }
    }
}
