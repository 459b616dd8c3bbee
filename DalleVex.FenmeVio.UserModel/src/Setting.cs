/*
 * Base for settings that wrap one scalar state variable, forwarding its value and active-state
 * notifications into the setting's own change events. Each property-changed handler added brings
 * one OnActiveChanged subscription on the variable, and each removal takes one away. A counter
 * tracks these so Dispose can remove whatever remains. External ActiveChanged subscribers are
 * attached to the variable directly. Subclasses supply the list of values and turn a new value
 * into statebase changes.
 */
namespace DalleVex.FenmeVio.UserModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using DalleVex.API;
    using DalleVex.FenmeVio.UserModelServices;
    using DalleVex.Common;
    using static DalleVex.Common.InvokeServices;
    using DalleVex.Om;
    using DalleVex.Om.Common;
    using DalleVex.Om.StatebaseServices;

    public abstract class Setting : SettingBase, ISetting, IBaseSetting, IReadOnlySetting, IActiveRuleSetting
    {
        private readonly IScalarKind _stateVariable;
        /// <summary>
        /// Counts ActiveChanged subscriptions added through the event accessor.
        /// </summary>
        private int _activeSubscribeCount;
        /// <summary>
        /// Counts the OnActiveChanged subscriptions made for property-changed handlers, one per
        /// handler added.
        /// </summary>
        private int _propertyChangedHandlerCount;

        private bool disposed;

        protected Setting(IScalarKind sv)
        {
            _stateVariable = sv;
            _stateVariable.ValueChanged += OnValueChanged;
        }

        protected override void AddPropertyChangedHandler(PropertyChangedEventHandler handler)
        {
            _stateVariable.ActiveChanged += OnActiveChanged;
            _propertyChangedHandlerCount++;
            base.AddPropertyChangedHandler(handler);
        }

        protected override void RemovePropertyChangedHandler(PropertyChangedEventHandler handler)
        {
            // The counter keeps removals from outnumbering the subscriptions made, so extra
            // removals leave the variable's event alone.
            if (_propertyChangedHandlerCount > 0)
            {
                _stateVariable.ActiveChanged -= OnActiveChanged;
                _propertyChangedHandlerCount--;
            }

            base.RemovePropertyChangedHandler(handler);
        }

        protected virtual void OnActiveChanged(object sender, EventArgs eventArgs)
        {
            NotifyActiveChanged();
        }

        public override event EventHandler ActiveChanged
        {
            add
            {
                // Handlers go straight onto the state variable's event rather than being stored in
                // this object.
                _stateVariable.ActiveChanged += value;
                _activeSubscribeCount++;
            }
            remove
            {
                _stateVariable.ActiveChanged -= value;
                _activeSubscribeCount--;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // The base disposal runs in finally, so it happens even if unsubscribing throws.
                // The disposed flag keeps a completed disposal from running again.
                try
                {
                    if (disposing)
                    {
                        _stateVariable.ValueChanged -= OnValueChanged;

                        // All of the counted ActiveChanged subscriptions are removed here.
                        while (_propertyChangedHandlerCount > 0)
                        {
                            _stateVariable.ActiveChanged -= OnActiveChanged;
                            _propertyChangedHandlerCount--;
                        }

                        if (_activeSubscribeCount > 0)
                        {
                            ActiveChanged -= OnActiveChanged;
                        }
                    }

                    disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        public IScalarKind StateVariable => _stateVariable;

        public override string ToString()
        {
            if (StateVariable != null)
            {
                return StateVariable.ToString();
            }

            return base.ToString();
        }

        internal void AddStatebaseChanges(object newValue, IList<StatebaseChange> changes)
        {
            // Internal entry point that lets code in this assembly collect a setting's changes
            // without exposing the protected hook.
            AddStatebaseChange(newValue, changes);
        }

        protected abstract void AddStatebaseChange(object newValue, IList<StatebaseChange> changes);

        public override bool Active
        {
            get
            {
                // Active, IsEnabled and IsActiveByExternalCondition each ask the variable about a
                // different active rule: user enable/disable, the combined rules, and external
                // conditions.
                return DoInvoke(() => { return _stateVariable.IsActive(ActiveRuleType.UserEnableDisable); });
            }
        }

        public override bool IsEnabled
        {
            get
            {
                return DoInvoke(() => { return _stateVariable.IsActive(ActiveRuleType.Combined); });
            }
        }

        public bool IsActiveByExternalCondition
        {
            get
            {
                return DoInvoke(() => { return _stateVariable.IsActive(ActiveRuleType.IsActiveByExternalCondition); });
            }
        }

        public abstract string[] Values { get; }
    }
}
