namespace DalleVex.Core
{
    /// <summary>Event arguments that carry one value.</summary>
    public class EventArgs<T> : System.EventArgs
    {
        public EventArgs(T arg)
        {
            Arg = arg;
        }

        public T Arg { get; }
    }
}
