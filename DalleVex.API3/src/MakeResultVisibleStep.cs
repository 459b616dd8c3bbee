/*
 * Exposes a sequence step that names one result to make visible, plus a collection of such steps,
 * to COM clients. Each member forwards to the inner API object, and the sequence-step members cast
 * Instance to ISequenceStep first. The collection turns each inner step it returns into a new
 * MakeResultVisibleStep, through the indexer, Add and enumeration alike.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class MakeResultVisibleStep
    {
        internal DalleVex.API.IMakeResultVisibleStep Instance { get; }
        internal MakeResultVisibleStep(DalleVex.API.IMakeResultVisibleStep instance)
        {
            Instance = instance;
        }
        public string ResultName
        {
            get => Instance.ResultName;
            set => Instance.ResultName = value;
        }
        /// <summary>
        /// Returns the inner array as is; ResultName above can be set to any string, with no check
        /// here against this list.
        /// </summary>
        public string[] ResultNames => Instance.ResultNames;
        public bool Enabled { get => Instance.Enabled; set => Instance.Enabled = value; }
        #region ISequenceStep
        public string Name
        {
            get => ((ISequenceStep)Instance).Name;
            set => ((ISequenceStep)Instance).Name = value;
        }
        public SequenceStepType StepType
        {
            // Read-only here; the step type is cast to this namespace's enum by numeric value.
            get => (SequenceStepType)((ISequenceStep)Instance).StepType;
        }
        public bool CanDelete
        {
            get => ((ISequenceStep)Instance).CanDelete;
        }
        public void Delete()
        {
            ((ISequenceStep)Instance).Delete();
        }
        public int StepIndex
        {
            get { return ((ISequenceStep)Instance).StepIndex; }
        }
        public bool CopyToClipboard()
        {
            return ((ISequenceStep)Instance).CopyToClipboard();
        }
        /// <summary>
        /// The index goes unchanged to the inner MoveTo; StepIndex reads the position afterwards.
        /// </summary>
        public void MoveTo(int index)
        {
            ((ISequenceStep)Instance).MoveTo(index);
        }
        #endregion
    }
    /// <summary>
    /// Implements only non-generic IEnumerable, so the items come back typed as object to callers
    /// that enumerate.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class MakeResultVisibleStepCollection : System.Collections.IEnumerable
    {
        internal DalleVex.API.IMakeResultVisibleStepCollection Instance { get; }
        internal MakeResultVisibleStepCollection(DalleVex.API.IMakeResultVisibleStepCollection instance)
        {
            Instance = instance;
        }
        public int Count => Instance.Count;
        /// <summary>
        /// Builds a new wrapper on each access, so repeated reads of the same index return
        /// different objects over one inner step.
        /// </summary>
        public MakeResultVisibleStep this[int index] => new MakeResultVisibleStep(Instance[index]);
        public MakeResultVisibleStep Add()
        {
            // Returns the newly added inner step as a MakeResultVisibleStep wrapper.
            return new MakeResultVisibleStep(Instance.Add());
        }
        /// <summary>
        /// Enumerates through the indexer, so items come back as MakeResultVisibleStep wrappers,
        /// like the indexer and Add.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Count is re-read on each pass. If steps are added or deleted while enumerating, the
            // loop follows the new count instead of failing.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }

}
