/*
 * Wraps an IDriverCollection for COM with a settable Count, lookup of DriverSettings by index or
 * by name, Add by name, and Remove by name or by index. Every lookup and every Add returns a new
 * DriverSettings wrapper.
 */
using System.Collections.Generic;
using DalleVex.API;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DriverCollection
    {
        internal IDriverCollection Instance { get; private set; }
        internal DriverCollection(IDriverCollection instance)
        {
            Instance = instance;
        }
        public int Count
        {
            get
            {
                return Instance.Count;
            }
            // The new count goes to the inner collection, which decides what happens to drivers
            // beyond it.
            set
            {
                Instance.Count = value;
            }
        }
        public DriverSettings this[int index]
        {
            get
            {
                return new DriverSettings(Instance[index]);
            }
        }
        /// <summary>
        /// The string overload passes the key to the inner string indexer. The compiler picks the
        /// int or string overload by the argument's type.
        /// </summary>
        public DriverSettings this[string index]
        {
            get
            {
                return new DriverSettings(Instance[index]);
            }
        }
        public DriverSettings Add(string name)
        {
            return new DriverSettings(Instance.Add(name));
        }
        public void Remove(string driverName)
        {
            Instance.Remove(driverName);
        }
        public void Remove(int driverIndex)
        {
            Instance.Remove(driverIndex);
        }
    }
}
