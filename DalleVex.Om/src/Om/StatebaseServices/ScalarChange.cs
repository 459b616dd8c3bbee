using System;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.Om.StatebaseServices
{
    /// <summary>
    /// Sets a scalar kind to a value. The value is converted to the kind's type (and checked by
    /// the kind) when the change is applied.
    /// </summary>
    public class ScalarChange : StatebaseChange
    {
        public ScalarChange(IScalarKind kind, object value)
        {
            if (kind == null)
                throw new ArgumentNullException(nameof(kind));
            Kind = kind as ScalarKind
                   ?? throw new ArgumentException("The kind " + kind.Name + " is not a statebase scalar kind.", nameof(kind));
            Value = value;
        }

        public ScalarKind Kind { get; }

        public object Value { get; }

        protected internal override bool Apply(ChangeBatch batch)
        {
            return Kind.ApplyValue(Value, IsForced, batch);
        }

        public override bool DiffersFromState
        {
            get { return !Kind.HasValue(Value); }
        }

        public override string ToString()
        {
            return Kind.Name + " := " + Value;
        }
    }
}
