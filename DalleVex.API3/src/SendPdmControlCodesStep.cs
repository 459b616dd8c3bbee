/*
 * Exposes a control-code sequence step and a collection of such steps to COM through AutoDual
 * class interfaces. Each step keeps its underlying object in Instance and forwards every member to
 * it. The collection's indexer and Add wrap the interface they receive in a fresh
 * SendPdmControlCodesStep, and enumeration goes through that indexer.
 */
using DalleVex.API;
using System.Collections;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SendPdmControlCodesStep
    {
        /// <summary>
        /// This is fixed at construction. Because the constructor is internal, code outside this
        /// assembly gets steps only through wrappers such as the collection's indexer and Add.
        /// </summary>
        internal ISendPdmControlCodesStep Instance { get; }

        internal SendPdmControlCodesStep(ISendPdmControlCodesStep instance) =>
            Instance = instance;

        public bool Enabled
        {
            get => Instance.Enabled;
            set => Instance.Enabled = value;
        }

        public int Count => Instance.Count;

        public bool MsbFirst
        {
            get => Instance.MsbFirst;
            set => Instance.MsbFirst = value;
        }

        public PdmControlCodeEdge Edge
        {
            // The edge converts between the two PdmControlCodeEdge enums by underlying number,
            // with no range check, so both enums must give each edge the same numeric value.
            get => (PdmControlCodeEdge)Instance.Edge;
            set => Instance.Edge = (DalleVex.API.PdmControlCodeEdge)value;
        }

        /// <summary>
        /// Each entry's code and repetition count are addressed by the same index, and this wrapper
        /// leaves all index handling and range checks to Instance.
        /// </summary>
        public void Add(byte code, short repetitions) => Instance.Add(code, repetitions);
        public void Delete(int index) => Instance.Delete(index);
        public byte GetCode(int index) => Instance.GetCode(index);
        public short GetRepetitions(int index) => Instance.GetRepetitions(index);
        public void SetCode(int index, byte code) => Instance.SetCode(index, code);
        public void SetRepetitions(int index, short count) => Instance.SetRepetitions(index, count);

        #region ISequenceStep

        public string Name { get => Instance.Name; set => Instance.Name = value; }
        public SequenceStepType StepType => (SequenceStepType)Instance.StepType;
        public bool CanDelete => Instance.CanDelete;
        public int StepIndex => Instance.StepIndex;
        public void Delete() => Instance.Delete();
        public bool CopyToClipboard() => Instance.CopyToClipboard();
        public void MoveTo(int index) => Instance.MoveTo(index);

        #endregion
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SendPdmControlCodesStepCollection : IEnumerable
    {
        internal ISendPdmControlCodesStepCollection Instance { get; }

        internal SendPdmControlCodesStepCollection(ISendPdmControlCodesStepCollection instance) =>
            Instance = instance;

        public int Count => Instance.Count;
        /// <summary>
        /// A new wrapper is built on every read, so two reads of the same index give distinct
        /// objects that share one underlying step.
        /// </summary>
        public SendPdmControlCodesStep this[int index] => new SendPdmControlCodesStep(Instance[index]);

        public SendPdmControlCodesStep Add() => new SendPdmControlCodesStep(Instance.Add());

        #region IEnumerable
        /// <summary>
        /// The enumerator goes through the indexer, so it yields SendPdmControlCodesStep wrappers.
        /// </summary>
        public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
        #endregion
    }
}
