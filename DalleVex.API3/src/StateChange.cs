/*
 * Wraps an API.IStateChange for COM clients, exposing nothing beyond the internally held instance.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class StateChange
    {
        internal StateChange(API.IStateChange instance) => Instance = instance;
        internal API.IStateChange Instance { get; }
    }
}
