/*
 * An indexed list of control codes to send, each a byte with a repetition count, added, deleted
 * and edited by index. Send transmits them using the chosen send type, edge and bit order.
 */
namespace DalleVex.API
{
    public interface IPdmOutputControlCodes
    {
        int Count { get; }
        void Add(byte code, short repetitions);
        void Delete(int index);
        bool MsbFirst { get; set; }
        byte GetCode(int index);
        short GetRepetitions(int index);
        void SetCode(int index, byte code);
        void SetRepetitions(int index, short count);
        PdmControlCodeSendType SendType { get; set; }
        void Send();
        /// <summary>
        /// IsSendingContinuousCode and StopSending let callers check and end sending that has not
        /// stopped on its own.
        /// </summary>
        bool IsSendingContinuousCode { get; }
        void StopSending();
        PdmControlCodeEdge SendEdge { get; set; } 
    }
}
