/*
 * Exposes three frequency settings of an inner DalleVex.API object to COM clients, each as a
 * DoubleSetting wrapper.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class Frequencies
    {
        internal DalleVex.API.IFrequencies Instance { get; }

        internal Frequencies(DalleVex.API.IFrequencies instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Each of the three properties builds a new DoubleSetting on every read.
        /// </summary>
        public DoubleSetting Pilot => new DoubleSetting(Instance.Pilot);

        public DoubleSetting Start => new DoubleSetting(Instance.Start);

        public DoubleSetting Stop => new DoubleSetting(Instance.Stop);
    }
}
