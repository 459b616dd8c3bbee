using System;

namespace DalleVex.Om.Services
{
    /// <summary>Marks a class whose instances are clients of the statebase (they hold kinds of it).</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class SbClientAttribute : Attribute
    {
        public SbClientAttribute(bool isClient)
        {
            IsClient = isClient;
        }

        public bool IsClient { get; }
    }
}
