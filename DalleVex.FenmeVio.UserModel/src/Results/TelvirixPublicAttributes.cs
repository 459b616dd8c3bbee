using System;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>A result class that the program publishes to its API callers.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class TelvirixPublicTypeAttribute : Attribute
    {
    }

    /// <summary>An API interface that a published result class stands for.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class TelvirixPublicInterfaceAttribute : Attribute
    {
        public TelvirixPublicInterfaceAttribute(Type interfaceType)
        {
            InterfaceType = interfaceType;
        }

        public Type InterfaceType { get; }
    }

    /// <summary>
    /// The API service (by name) whose methods a published result class carries out, and the
    /// class's full name that the service's calls are routed to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class TelvirixPublicMethodOwnerAttribute : Attribute
    {
        public TelvirixPublicMethodOwnerAttribute(string service, string ownerTypeName)
        {
            Service = service;
            OwnerTypeName = ownerTypeName;
        }

        public string Service { get; }

        public string OwnerTypeName { get; }
    }

    /// <summary>
    /// A published property: its call id (0 = by name), and for a settable one the id of its setter.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class TelvirixPublicPropertyAttribute : Attribute
    {
        public TelvirixPublicPropertyAttribute(int id = 0, bool settable = false, int setterId = 0)
        {
            Id = id;
            Settable = settable;
            SetterId = setterId;
        }

        public int Id { get; }

        public bool Settable { get; }

        public int SetterId { get; }

        /// <summary>Whether the program's own views may read the property.</summary>
        public bool InspectableByUserInterface { get; set; }

        /// <summary>Whether API callers may read the property.</summary>
        public bool PublicInspectable { get; set; }
    }

    /// <summary>
    /// A published method: its call id; overloads share one id and tell apart the one that takes a
    /// channel number from the one that takes an InputChannelIndex.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class TelvirixPublicMethodAttribute : Attribute
    {
        public TelvirixPublicMethodAttribute(int id, bool overloaded = false, bool takesChannelNumber = false)
        {
            Id = id;
            Overloaded = overloaded;
            TakesChannelNumber = takesChannelNumber;
        }

        public int Id { get; }

        public bool Overloaded { get; }

        public bool TakesChannelNumber { get; }
    }
}
