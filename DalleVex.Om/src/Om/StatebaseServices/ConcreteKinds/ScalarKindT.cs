using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace DalleVex.Om.StatebaseServices.ConcreteKinds
{
    /// <summary>A scalar kind holding a value of type <typeparamref name="T"/>.</summary>
    public abstract class ScalarKind<T> : ScalarKind
    {
        private T _value;

        protected ScalarKind(string name, T defaultValue)
            : base(name)
        {
            DefaultValue = defaultValue;
            _value = defaultValue;
        }

        public T DefaultValue { get; }

        /// <summary>Setting the value commits a <see cref="ScalarChange"/> on its own.</summary>
        public T Value
        {
            get { return _value; }
            set { ChangeBatch.Commit(new ScalarChange(this, value)); }
        }

        public override object ObjectValue
        {
            get { return _value; }
        }

        public override object DefaultObjectValue
        {
            get { return DefaultValue; }
        }

        public override Type ValueType
        {
            get { return typeof(T); }
        }

        protected override void Store(object value)
        {
            _value = (T)value;
        }

        protected internal override object ConvertValue(object value)
        {
            return ConvertTo(value);
        }

        protected override object Validate(object value)
        {
            return Validate((T)value);
        }

        /// <summary>Checks a value before it is stored; throws when the kind does not take it.</summary>
        protected virtual T Validate(T value)
        {
            return value;
        }

        protected override bool ValuesEqual(object a, object b)
        {
            if (a is IStructuralEquatable sa && b != null)
                return sa.Equals(b, StructuralComparisons.StructuralEqualityComparer);
            return EqualityComparer<T>.Default.Equals((T)a, (T)b);
        }

        /// <summary>
        /// Converts a value to <typeparamref name="T"/>: a T as it is, a number or a name to an
        /// enum, and a convertible value (a number, a string) by its invariant conversion.
        /// </summary>
        public static T ConvertTo(object value)
        {
            if (value is T t)
                return t;
            Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (value == null)
            {
                if (!typeof(T).IsValueType || type != typeof(T))
                    return default(T);
                throw new InvalidCastException("A null value cannot be given to a kind of type " + typeof(T).Name + ".");
            }
            if (type.IsEnum)
            {
                if (value is string name)
                    return (T)Enum.Parse(type, name, true);
                return (T)Enum.ToObject(type, Convert.ChangeType(value, Enum.GetUnderlyingType(type), CultureInfo.InvariantCulture));
            }
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type))
                return (T)Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            throw new InvalidCastException("A value of type " + value.GetType().Name + " cannot be given to a kind of type " + typeof(T).Name + ".");
        }
    }
}
