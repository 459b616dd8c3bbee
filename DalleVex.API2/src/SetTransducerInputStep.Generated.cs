using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Versioning;

namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SetTransducerInputStep
    {
        internal readonly ISetTransducerInputStep Instance;

        internal SetTransducerInputStep(ISetTransducerInputStep instance) { Instance = instance; }

        public System.Boolean Enabled
        {
            get { return Instance.Enabled; }
            set { Instance.Enabled = value; }
        }
        public TransducerMic1 Mic1
        {
            get { return Instance.Mic1; }
            set { Instance.Mic1 = value; }
        }
        public TransducerMic2 Mic2
        {
            get { return Instance.Mic2; }
            set { Instance.Mic2 = value; }
        }
        public CurrentSense CurrentSense
        {
            get { return Instance.CurrentSense; }
            set { Instance.CurrentSense = value; }
        }
        public System.Boolean PhantomPower
        {
            get { return Instance.PhantomPower; }
            set { Instance.PhantomPower = value; }
        }
        public System.Boolean CcpPower
        {
            get { return Instance.CcpPower; }
            set { Instance.CcpPower = value; }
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
    public sealed class SetTransducerInputStepCollection : System.Collections.IEnumerable
    {
        internal readonly ISetTransducerInputStepCollection Instance;

        internal SetTransducerInputStepCollection(ISetTransducerInputStepCollection instance) { Instance = instance; }

        public System.Int32 Count
        {
            get { return Instance.Count; }
        }
        public SetTransducerInputStep this[System.Int32 index]
        {
            get { return new SetTransducerInputStep(Instance[index]); }
        }
        public SetTransducerInputStep Add()
        {
            return new SetTransducerInputStep(Instance.Add());
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
