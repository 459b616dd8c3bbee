/*
 * Indexes, enumerates and extends an ISendHdmiCecMessageStepCollection for COM clients and wraps
 * each inner step from the indexer or from Add in a new SendHdmiCecMessageStep.
 */
using System.Runtime.InteropServices;
using System.Collections;
using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SendHdmiCecMessageStepCollection : IEnumerable
    {
        internal ISendHdmiCecMessageStepCollection Instance { get; }

        internal SendHdmiCecMessageStepCollection(ISendHdmiCecMessageStepCollection instance)
        {
            this.Instance = instance;
        }

        public int Count
        {
            get { return Instance.Count; }
        }

        public SendHdmiCecMessageStep this[int index]
        {
            get { return new SendHdmiCecMessageStep(Instance[index]); }
        }

        /// <summary>
        /// Wraps the step returned by the inner Add, so the caller can set its message fields
        /// through the returned wrapper right away.
        /// </summary>
        public SendHdmiCecMessageStep Add()
        {
            return new SendHdmiCecMessageStep(Instance.Add());
        }

        public IEnumerator GetEnumerator()
        {
            // Enumeration yields SendHdmiCecMessageStep wrappers, as the indexer does.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
