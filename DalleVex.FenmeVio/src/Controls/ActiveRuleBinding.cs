/*
 * Reports whether a control is active under a given rule type, driven by either a scalar state
 * variable or a setting, and attaches a change handler to the events that can alter that answer.
 * When a setting wraps a state variable, the variable takes precedence for both the answer and the
 * events.
 */
using System;
using DalleVex.API;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.Controls
{
    internal class ActiveRuleBinding : IDelegateBinding
    {
        private readonly IScalarKind _var;
        private readonly ISetting _setting;
        private readonly ActiveRuleType _ruleType;

        public ActiveRuleBinding( IScalarKind var, ActiveRuleType ruleType )
        {
            _var = var;
            _ruleType = ruleType;
        }

        /// <summary>
        /// A UserModel.Setting hands over its state variable, so Active and Subscribe follow the
        /// variable; any other setting leaves _var null and the setting itself is used.
        /// </summary>
        public ActiveRuleBinding(ISetting setting, ActiveRuleType ruleType)
        {
            _ruleType = ruleType;
            if (setting is UserModel.Setting st)
            {
                _var = st.StateVariable;
            }

            _setting = setting;
        }

        public virtual Boolean Active
        {
            get
            {
                // A bare boolean variable with no setting must also hold true: active under the
                // rule but Value false gives false.
                if( _setting == null && _var is IBoolKind_ReadOnly bvar ) {
                    return _var.IsActive( _ruleType ) && bvar.Value;
                }

                return _var == null
                    ? _setting.Active
                    : _var.IsActive( _ruleType );
            }
        }

        public virtual void Subscribe(EventHandler changed)
        {
            if (_var != null)
            {
                // Value changes are watched only in the same case where Active reads Value, so the
                // handler fires for every input the answer depends on.
                if (_setting == null && _var is IBoolKind_ReadOnly bvar)
                {
                    bvar.ValueChanged += changed;
                }

                _var.ActiveChanged += changed;
            }
            else
            {
                _setting.ActiveChanged += changed;
            }
        }


        /// <summary>
        /// The handler must be the same delegate given to Subscribe, or delegate removal detaches
        /// nothing.
        /// </summary>
        public virtual void Unsubscribe(EventHandler changed)
        {
            if (_var != null)
            {
                if (_var is IBoolKind_ReadOnly bvar)
                {
                    bvar.ValueChanged -= changed;
                }
                
                _var.ActiveChanged -= changed;
            }

            if (_setting!=null)
            {
                _setting.ActiveChanged -= changed;
            }
        }
    }
}
