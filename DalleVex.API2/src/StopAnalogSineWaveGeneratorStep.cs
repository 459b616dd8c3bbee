using System.Collections;
using System.Collections.Generic;

namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class StopAnalogSineWaveGeneratorStep
    {
        internal readonly IStopAnalogSineWaveGeneratorStep Instance;

        internal StopAnalogSineWaveGeneratorStep(IStopAnalogSineWaveGeneratorStep instance)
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
    public sealed class StopAnalogSineWaveGeneratorStepCollection : IEnumerable
    {
        internal readonly IStopAnalogSineWaveGeneratorStepCollection Instance;

        internal StopAnalogSineWaveGeneratorStepCollection(IStopAnalogSineWaveGeneratorStepCollection instance)
        {
            Instance = instance;
        }

        public int Count => Instance.Count;

        public StopAnalogSineWaveGeneratorStep this[int index] => new StopAnalogSineWaveGeneratorStep(Instance[index]);

        public StopAnalogSineWaveGeneratorStep Add()
        {
            return new StopAnalogSineWaveGeneratorStep(Instance.Add());
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
