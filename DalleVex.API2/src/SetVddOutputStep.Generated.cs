using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Versioning;

namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SetVddOutputStep
    {
        internal readonly ISetVddOutputStep Instance;

        internal SetVddOutputStep(ISetVddOutputStep instance) { Instance = instance; }

        public System.Boolean Enabled
        {
            get { return Instance.Enabled; }
            set { Instance.Enabled = value; }
        }
        public System.Boolean VddOn
        {
            get { return Instance.VddOn; }
            set { Instance.VddOn = value; }
        }
        public System.Double VddLevel
        {
            get { return Instance.VddLevel; }
            set { Instance.VddLevel = value; }
        }
        public PdmVddSelection Module
        {
            get { return Instance.Module; }
            set { Instance.Module = value; }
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
    public sealed class SetVddOutputStepCollection : System.Collections.IEnumerable
    {
        internal readonly ISetVddOutputStepCollection Instance;

        internal SetVddOutputStepCollection(ISetVddOutputStepCollection instance) { Instance = instance; }

        public System.Int32 Count
        {
            get { return Instance.Count; }
        }
        public SetVddOutputStep this[System.Int32 index]
        {
            get { return new SetVddOutputStep(Instance[index]); }
        }
        public SetVddOutputStep Add()
        {
            return new SetVddOutputStep(Instance.Add());
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
