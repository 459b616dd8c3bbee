using System;
using System.Collections.Generic;
using System.Linq;

namespace DalleVex.FenmeVio.State.Statebase.Facade
{
    /// <summary>
    /// Helpers over the API's enum values as the settings list and show them.
    /// </summary>
    public static class APIResultExtensions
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

        static bool IsSingleFlag(ulong bits) => bits != 0 && (bits & (bits - 1)) == 0;

        static ulong ToBits<T>(T value) => unchecked((ulong)Convert.ToInt64(value));
    }
}
