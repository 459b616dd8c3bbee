/*
 * Holds two values of any types together; both can be read and replaced after construction.
 */
namespace DalleVex.Core
{
    /// <summary>Two values kept together.</summary>
    public class Pair<TFirst, TSecond>
    {
        public Pair(TFirst first, TSecond second)
        {
            First = first;
            Second = second;
        }

        public TFirst First { get; set; }

        public TSecond Second { get; set; }
    }
}
