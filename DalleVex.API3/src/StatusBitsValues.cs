/*
 * Exposes one set of status bits to COM: the application kind as a numerically cast enum, the raw
 * status bytes, and new consumer and professional wrappers on each read, all taken from the
 * wrapped IStatusBitsValues.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    //Wraps IStatusBitsValues
    public sealed class StatusBitsValues
    {
        /// <summary>
        /// The wrapped values object is the only state; each property reads through it.
        /// </summary>
        private readonly IStatusBitsValues _instance;
        internal IStatusBitsValues Instance => _instance;

        internal StatusBitsValues(IStatusBitsValues instance)
        {
            _instance = instance;
        }

        //Wraps Application
        public StatusBitsApplication Application => (StatusBitsApplication)Instance.Application;
        //Wraps StatusBytes
        public byte[] StatusBytes => Instance.StatusBytes;
        //Wraps ConsumerValues
        public ConsumerStatusBitsValues ConsumerValues => new ConsumerStatusBitsValues(Instance.ConsumerValues);
        //Wraps ProfessionalValues
        public ProfessionalStatusBitsValues ProfessionalValues => new ProfessionalStatusBitsValues(Instance.ProfessionalValues);
    }
}
