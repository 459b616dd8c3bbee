using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)] // Lets methods called be viewable in COM object's property and method list
    public sealed class DigitalOutputReferences
    {
        /// <summary>
        /// Holds the wrapped output references interface; only dBrG is exposed.
        /// </summary>
        internal IDigitalOutputReferences Instance { get; private set; }
        internal DigitalOutputReferences(IDigitalOutputReferences instance) { Instance = instance; }
        public DoubleSetting dBrG { get { return new DoubleSetting(Instance.dBrG); } }
    }
}
