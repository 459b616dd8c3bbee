using System.Collections.Generic;

namespace DalleVex.Core
{
    /// <summary>
    /// A stack of the current context of one kind, e.g. the window that dialogs belong to: a
    /// window pushes itself while it is open and pops when it closes; Current is the innermost.
    /// </summary>
    public static class FrameOfReference<T>
    {
        private static readonly Stack<T> Frames = new Stack<T>();

        public static void Push(T frame)
        {
            lock (Frames)
            {
                Frames.Push(frame);
            }
        }

        /// <summary>Removes and returns the innermost frame; default when there is none.</summary>
        public static T Pop()
        {
            lock (Frames)
            {
                return Frames.Count > 0 ? Frames.Pop() : default(T);
            }
        }

        /// <summary>The innermost frame; default when there is none.</summary>
        public static T Current
        {
            get
            {
                lock (Frames)
                {
                    return Frames.Count > 0 ? Frames.Peek() : default(T);
                }
            }
        }
    }
}
