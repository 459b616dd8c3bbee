using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <summary>
    /// PDM Output Control Codes.
    /// </summary>
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class PdmOutputControlCodes
    {
        internal readonly IPdmOutputControlCodes Instance;

        internal PdmOutputControlCodes(IPdmOutputControlCodes instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// The number of control codes to be sent.
        /// </summary>
        public int Count
        {
            get { return Instance.Count; }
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
        /// Whether to send the entire string of control codes once, or to send the repeatedly.
        /// </summary>
        public PdmControlCodeSendType SendType
        {
            get
            {
                return Instance.SendType;
            }
            set
            {
                Instance.SendType = value;
            }
        }

        public bool IsSendingContinuousCode
        {
            get { return Instance.IsSendingContinuousCode; }
        }

        /// <summary>
        /// Send on rising edge or falling edge.
        /// </summary>
        public PdmControlCodeEdge SendEdge
        {
            get
            {
                return Instance.SendEdge;
            }
            set
            {
                Instance.SendEdge = value;
            }
        }

        /// <summary>
        /// Adds a control code to be sent.
        /// </summary>
        public void Add(byte code, short repetitions)
        {
            Instance.Add(code, repetitions);
        }

        /// <summary>
        /// Removes a control code.
        /// </summary>
        public void Delete(int index)
        {
            Instance.Delete(index);
        }

        /// <summary>
        /// Returns the control code at the specified index.
        /// </summary>
        public byte GetCode(int index)
        {
            return Instance.GetCode(index);
        }

        /// <summary>
        /// Returns the number of repetitions of the code at the specified index.
        /// </summary>
        public short GetRepetitions(int index)
        {
            return Instance.GetRepetitions(index);
        }

        /// <summary>
        /// Changes the control code at the specified index.
        /// </summary>
        public void SetCode(int index, byte code)
        {
            Instance.SetCode(index, code);
        }

        /// <summary>
        /// Changes the number of repetitions of the code at the specified index.
        /// </summary>
        public void SetRepetitions(int index, short count)
        {
            Instance.SetRepetitions(index, count);
        }

        /// <summary>
        /// Starts sending the list of control codes. If the SendType is set to Continuous, this command should be sent only once to start the string of control codes repeating indefinitely.
        /// </summary>
        public void Send()
        {
            Instance.Send();
        }

        /// <summary>
        /// Stops sending the control codes.
        /// </summary>
        public void StopSending()
        {
            Instance.StopSending();
        }
    }
}
