using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Versioning;

namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SetTransducerOutputStep
    {
        internal readonly ISetTransducerOutputStep Instance;

        internal SetTransducerOutputStep(ISetTransducerOutputStep instance) { Instance = instance; }

        public System.Boolean Enabled
        {
            get { return Instance.Enabled; }
            set { Instance.Enabled = value; }
        }
        public System.Boolean Amplifier1
        {
            get { return Instance.Amplifier1; }
            set { Instance.Amplifier1 = value; }
        }
        public System.Boolean Amplifier2
        {
            get { return Instance.Amplifier2; }
            set { Instance.Amplifier2 = value; }
        }

        public System.String Name
        {
            get { return Instance.Name; }
            set { Instance.Name = value; }
        }
        public SequenceStepType StepType
        {
            get { return Instance.StepType; }
        }
        public System.Boolean CanDelete
        {
            get { return Instance.CanDelete; }
        }
        public System.Int32 StepIndex
        {
            get { return Instance.StepIndex; }
        }
        public void Delete()
        {
            Instance.Delete();
        }
        public System.Boolean CopyToClipboard()
        {
            return Instance.CopyToClipboard();
        }
        public void MoveTo(
            System.Int32 index)
        {
            Instance.MoveTo(
                index);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SetTransducerOutputStepCollection : System.Collections.IEnumerable
    {
        internal readonly ISetTransducerOutputStepCollection Instance;

        internal SetTransducerOutputStepCollection(ISetTransducerOutputStepCollection instance) { Instance = instance; }

        public System.Int32 Count
        {
            get { return Instance.Count; }
        }
        public SetTransducerOutputStep this[System.Int32 index]
        {
            get { return new SetTransducerOutputStep(Instance[index]); }
        }
        public SetTransducerOutputStep Add()
        {
            return new SetTransducerOutputStep(Instance.Add());
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
