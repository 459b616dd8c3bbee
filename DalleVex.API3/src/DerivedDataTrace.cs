using API = DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Contains information about a single derived data trace
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DerivedDataTrace
    {
        /// <summary>
        /// Once Delete has run, this wrapper keeps a reference to an object no longer in its
        /// collection.
        /// </summary>
        internal API.IDerivedDataTrace Instance { get; }

        internal DerivedDataTrace(API.IDerivedDataTrace instance)
        {
            // The inner trace is stored as given, without a null check.
            Instance = instance;
        }

        /// <summary>
        /// Gets and Sets the name for the given derived object on a result's graph
        /// </summary>
        public string Name
        {
            get => Instance.Name;
            set => Instance.Name = value;
        }

        /// <summary>Deletes a derived data trace from its parent collection.</summary>
        public void Delete() => Instance.Delete();
    }
}
