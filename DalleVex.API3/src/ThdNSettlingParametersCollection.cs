/*
 * Wraps an internal settling-parameters collection for COM clients, exposing its ThdN entry as a
 * SettlingParameters wrapper.
 */
using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class ThdNSettlingParametersCollection
    {
        internal IThdNSettlingParametersCollection Instance { get; }
        internal ThdNSettlingParametersCollection(IThdNSettlingParametersCollection instance) { Instance = instance; }

        /// <summary>
        /// Every read builds a new wrapper, so successive reads return distinct objects.
        /// </summary>
        public SettlingParameters ThdN { get { return new SettlingParameters(Instance.ThdN); } }
    }
}
