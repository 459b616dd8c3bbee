using System.Collections.Generic;

namespace DalleVex.Core.Extensions
{
    public static class ListExtensions
    {
        /// <summary>Exchanges the items at two indexes of the list, in place.</summary>
        public static void Swap<T>(this IList<T> list, int first, int second)
        {
            T item = list[first];
            list[first] = list[second];
            list[second] = item;
        }
    }
}
