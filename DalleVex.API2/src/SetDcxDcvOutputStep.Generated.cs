using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Versioning;

namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SetDcxDcvOutputStep
    {
        internal readonly ISetDcxDcvOutputStep Instance;

        internal SetDcxDcvOutputStep(ISetDcxDcvOutputStep instance) { Instance = instance; }

        public System.Double Delay
        {
            get { return Instance.Delay; }
            set { Instance.Delay = value; }
        }

        public System.String Message
        {
            get { return Instance.Message; }
            set { Instance.Message = value; }
        }
        public DcxDcvChannel Port
        {
            get { return Instance.Port; }
            set { Instance.Port = value; }
        }
        public System.Double Level
        {
            get { return Instance.Level; }
            set { Instance.Level = value; }
        }
        public System.Boolean VoltState
        {
            get { return Instance.VoltState; }
            set { Instance.VoltState = value; }
        }

        public System.Boolean Enabled
        {
            get { return Instance.Enabled; }
            set { Instance.Enabled = value; }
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
    public sealed class SetDcxDcvOutputStepCollection : System.Collections.IEnumerable
    {
        internal readonly ISetDcxDcvOutputStepCollection Instance;

        internal SetDcxDcvOutputStepCollection(ISetDcxDcvOutputStepCollection instance) { Instance = instance; }

        public System.Int32 Count
        {
            get { return Instance.Count; }
        }
        public SetDcxDcvOutputStep this[System.Int32 index]
        {
            get { return new SetDcxDcvOutputStep(Instance[index]); }
        }
        public SetDcxDcvOutputStep Add()
        {
            return new SetDcxDcvOutputStep(Instance.Add());
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
