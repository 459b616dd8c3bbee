using System;

namespace DalleVex.Core
{
    /// <summary>The members of an enum, read once per enum type.</summary>
    public static class CachedEnum<T> where T : struct, Enum
    {
        public static readonly T[] Values = (T[])Enum.GetValues(typeof(T));
    }
}
