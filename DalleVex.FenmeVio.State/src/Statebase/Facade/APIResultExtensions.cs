using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.State.Statebase.Facade
{
    /// <summary>
    /// Helpers over the API's enum values as the settings list and show them.
    /// </summary>
    public static partial class APIResultExtensions
    {
        /// <summary>
        /// The order in which the members of an enum are listed: by value, so every setting over the
        /// same enum lists its members alike, whatever order they are declared in. Null for a value
        /// that is not an enum (nothing to sort).
        /// </summary>
        public static Comparison<T> GetSortFunction<T>(this T value)
        {
            if (!(value is Enum))
                return null;
            return (a, b) => ToBits(a).CompareTo(ToBits(b));
        }

        /// <summary>
        /// The single flags that are set in a flags value and that include accepts, in order of value.
        /// </summary>
        public static List<T> FlagEnumToEnum<T>(this T flags, Func<T, bool> include) where T : Enum
        {
            ulong bits = ToBits(flags);
            return Enum.GetValues(typeof(T)).Cast<T>()
                .Where(flag => IsSingleFlag(ToBits(flag)) && (bits & ToBits(flag)) != 0 && (include == null || include(flag)))
                .ToList();
        }

        /// <summary>
        /// Whether a step of this type can be added to a sequence at all: a step class stands for
        /// it, and it is not a fixed step (a measurement's own). Where it may go is the step
        /// collection's to say (SequenceStepCollectionKind.CanAddStep).
        /// </summary>
        public static bool CanAddStep(this SequenceStepType type)
        {
            return AddableStepTypes.Value.Contains(type);
        }

        // A step's type and fixedness do not depend on its fields, so a step not yet built tells them.
        static readonly Lazy<HashSet<SequenceStepType>> AddableStepTypes = new Lazy<HashSet<SequenceStepType>>(() =>
            new HashSet<SequenceStepType>(KindFactory.ConcreteTypesOf(typeof(SequenceStepKind))
                .Select(type => (SequenceStepKind)FormatterServices.GetUninitializedObject(type))
                .Where(step => !step.IsFixedStep)
                .Select(step => step.StepType)));

        static bool IsSingleFlag(ulong bits) => bits != 0 && (bits & (bits - 1)) == 0;

        static ulong ToBits<T>(T value) => unchecked((ulong)Convert.ToInt64(value));
    }
}
