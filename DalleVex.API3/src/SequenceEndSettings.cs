/*
 * Holds a wrapped ISequenceEndSettings for COM callers but exposes no public members; the instance
 * is reachable only inside this assembly through Instance.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// COM bridge for <see cref="ISequenceEndSettings"/>.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class SequenceEndSettings
    {
        internal ISequenceEndSettings Instance { get; }

        internal SequenceEndSettings(ISequenceEndSettings instance)
        {
            this.Instance = instance;
        }
    }
}
