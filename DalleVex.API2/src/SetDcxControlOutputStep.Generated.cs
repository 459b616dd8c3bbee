using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Versioning;

namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SetDcxControlOutputStep
    {
        internal readonly ISetDcxControlOutputStep Instance;

        internal SetDcxControlOutputStep(ISetDcxControlOutputStep instance) { Instance = instance; }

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
        public DcxPort Port
        {
            get { return Instance.Port; }
            set { Instance.Port = value; }
        }

        public System.Boolean Enabled
        {
            get { return Instance.Enabled; }
            set { Instance.Enabled = value; }
        }
        public AuxControlState GetPinState(
            System.Int32 pin)
        {
            return Instance.GetPinState(
                pin);
        }
        public void SetPinState(
            System.Int32 pin,
            AuxControlState pinState)
        {
            Instance.SetPinState(
                pin,
                pinState);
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
    public sealed class SetDcxControlOutputStepCollection : System.Collections.IEnumerable
    {
        internal readonly ISetDcxControlOutputStepCollection Instance;

        internal SetDcxControlOutputStepCollection(ISetDcxControlOutputStepCollection instance) { Instance = instance; }

        public System.Int32 Count
        {
            get { return Instance.Count; }
        }
        public SetDcxControlOutputStep this[System.Int32 index]
        {
            get { return new SetDcxControlOutputStep(Instance[index]); }
        }
        public SetDcxControlOutputStep Add()
        {
            return new SetDcxControlOutputStep(Instance.Add());
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
