using System.Collections;
using System.Collections.Generic;

namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class StopSendingPdmControlCodeStep
    {
        internal readonly IStopSendingPdmControlCodeStep Instance;

        internal StopSendingPdmControlCodeStep(IStopSendingPdmControlCodeStep instance)
        {
            Instance = instance;
        }

        public bool Enabled
        {
            get => Instance.Enabled;
            set => Instance.Enabled = value;
        }

        public string Name
        {
            get => ((ISequenceStep)Instance).Name;
            set => ((ISequenceStep)Instance).Name = value;
        }

        public SequenceStepType StepType => ((ISequenceStep)Instance).StepType;

        public bool CanDelete => ((ISequenceStep)Instance).CanDelete;

        public int StepIndex => ((ISequenceStep)Instance).StepIndex;

        public void Delete()
        {
            ((ISequenceStep)Instance).Delete();
        }

        public bool CopyToClipboard()
        {
            return ((ISequenceStep)Instance).CopyToClipboard();
        }

        public void MoveTo(int index)
        {
            ((ISequenceStep)Instance).MoveTo(index);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class StopSendingPdmControlCodeStepCollection : IEnumerable
    {
        internal readonly IStopSendingPdmControlCodeStepCollection Instance;

        internal StopSendingPdmControlCodeStepCollection(IStopSendingPdmControlCodeStepCollection instance)
        {
            Instance = instance;
        }

        public int Count => Instance.Count;

        public StopSendingPdmControlCodeStep this[int index] => new StopSendingPdmControlCodeStep(Instance[index]);

        public StopSendingPdmControlCodeStep Add()
        {
            return new StopSendingPdmControlCodeStep(Instance.Add());
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
