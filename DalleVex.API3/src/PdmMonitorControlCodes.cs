/*
 * Exposes the receive-side PDM control-code settings to COM clients, forwarding each property to a
 * DalleVex.API object. On, MsbFirst, the code value, the count and the receive edge are
 * read-write. Observed is read-only, so it reports a result that clients cannot set here.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
    public sealed class PdmMonitorControlCodes
    {
        internal DalleVex.API.IPdmMonitorControlCodes Instance { get; }

        internal PdmMonitorControlCodes(DalleVex.API.IPdmMonitorControlCodes instance)
        {
            Instance = instance;
        }

        public bool On
        {
            get { return Instance.On; }
            set { Instance.On = value; }
        }

        public bool MsbFirst
        {
            get { return Instance.MsbFirst; }
            set { Instance.MsbFirst = value; }
        }

        public byte ControlCodeValue
        {
            get { return Instance.ControlCodeValue; }
            set { Instance.ControlCodeValue = value; }
        }

        /// <summary>
        /// The code is a byte and the count a short, so values above 255 or 32767 respectively
        /// cannot be expressed through this wrapper.
        /// </summary>
        public short ControlCodeCount
        {
            get { return Instance.ControlCodeCount; }
            set { Instance.ControlCodeCount = value; }
        }

        public PdmControlCodeEdge ReceiveEdge
        {
            get { return (PdmControlCodeEdge)Instance.ReceiveEdge; }
            set { Instance.ReceiveEdge = (DalleVex.API.PdmControlCodeEdge)value; }
        }

        public bool Observed
        {
            get { return Instance.Observed; }
        }
    }
}
