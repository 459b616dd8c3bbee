/*
 * Manages an outgoing list of PDM control codes for COM clients by forwarding to a DalleVex.API
 * object. Entries are added as a code byte plus a repetition count, then read, changed or removed
 * by index. Send and StopSending are forwarded unchanged, and Count and IsSendingContinuousCode
 * are read-only.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
    public sealed class PdmOutputControlCodes
    {
        internal DalleVex.API.IPdmOutputControlCodes Instance { get; }

        internal PdmOutputControlCodes(DalleVex.API.IPdmOutputControlCodes instance)
        {
            Instance = instance;
        }

        public int Count
        {
            get { return Instance.Count; }
        }

        public bool MsbFirst
        {
            get { return Instance.MsbFirst; }
            set { Instance.MsbFirst = value; }
        }

        public PdmControlCodeSendType SendType
        {
            get { return (PdmControlCodeSendType)Instance.SendType; }
            set { Instance.SendType = (DalleVex.API.PdmControlCodeSendType)value; }
        }

        public bool IsSendingContinuousCode
        {
            get { return Instance.IsSendingContinuousCode; }
        }

        public PdmControlCodeEdge SendEdge
        {
            get { return (PdmControlCodeEdge)Instance.SendEdge; }
            set { Instance.SendEdge = (DalleVex.API.PdmControlCodeEdge)value; }
        }

        /// <summary>
        /// repetitions is a short, so a single entry can request at most 32767 repetitions through
        /// this call.
        /// </summary>
        public void Add(byte code, short repetitions)
        {
            Instance.Add(code, repetitions);
        }

        /// <summary>
        /// Indexes are passed on unchecked in this wrapper; range handling for Delete and the Get
        /// and Set methods alike is left to the wrapped object.
        /// </summary>
        public void Delete(int index)
        {
            Instance.Delete(index);
        }

        public byte GetCode(int index)
        {
            return Instance.GetCode(index);
        }

        public short GetRepetitions(int index)
        {
            return Instance.GetRepetitions(index);
        }

        public void SetCode(int index, byte code)
        {
            Instance.SetCode(index, code);
        }

        public void SetRepetitions(int index, short count)
        {
            Instance.SetRepetitions(index, count);
        }

        public void Send()
        {
            Instance.Send();
        }

        public void StopSending()
        {
            Instance.StopSending();
        }
    }
}
