using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <summary>
    /// PDM control code monitor.
    /// </summary>
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class PdmMonitorControlCodes
    {
        internal readonly IPdmMonitorControlCodes Instance;

        internal PdmMonitorControlCodes(IPdmMonitorControlCodes instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Turn on the receive of control codes.
        /// </summary>
        public bool On
        {
            get
            {
                return Instance.On;
            }
            set
            {
                Instance.On = value;
            }
        }

        /// <summary>
        /// Least significant bit or most significant bit first.
        /// </summary>
        public bool MsbFirst
        {
            get
            {
                return Instance.MsbFirst;
            }
            set
            {
                Instance.MsbFirst = value;
            }
        }

        /// <summary>
        /// Expected value.
        /// </summary>
        public byte ControlCodeValue
        {
            get
            {
                return Instance.ControlCodeValue;
            }
            set
            {
                Instance.ControlCodeValue = value;
            }
        }

        /// <summary>
        /// Expected count.
        /// </summary>
        public short ControlCodeCount
        {
            get
            {
                return Instance.ControlCodeCount;
            }
            set
            {
                Instance.ControlCodeCount = value;
            }
        }

        /// <summary>
        /// Receive on rising edge or falling edge.
        /// </summary>
        public PdmControlCodeEdge ReceiveEdge
        {
            get
            {
                return Instance.ReceiveEdge;
            }
            set
            {
                Instance.ReceiveEdge = value;
            }
        }

        /// <summary>
        /// Whether or not a code has been received. It is unknown what state &apos;ObservedRepetitions&apos; is in until this property returns True.
        /// </summary>
        /// <remarks>This property cannot be set but can be used in equations.</remarks>
        public bool Observed
        {
            get { return Instance.Observed; }
        }
    }
}
