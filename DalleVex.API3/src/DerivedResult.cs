using API = DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Contains information about a Derived Result and access to the source
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DerivedResult
    {
        /// <summary>
        /// The source is rewrapped on each read, so every read of Source returns a new Graph
        /// instance.
        /// </summary>
        internal API.IDerivedResult Instance { get; }

        internal DerivedResult(API.IDerivedResult instance)
        {
            // Stored as given, without a null check.
            Instance = instance;
        }

        /// <summary>Get the source result of this result</summary>
        public Graph Source => new Graph(Instance.Source);
    }
}
