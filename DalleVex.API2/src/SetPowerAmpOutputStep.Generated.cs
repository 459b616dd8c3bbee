using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Versioning;

namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SetPowerAmpOutputStep
    {
        internal readonly ISetPowerAmpOutputStep Instance;

        internal SetPowerAmpOutputStep(ISetPowerAmpOutputStep instance) { Instance = instance; }

        public System.Boolean Enabled
        {
            get { return Instance.Enabled; }
            set { Instance.Enabled = value; }
        }
        public PowerAmplifierOutput Output
        {
            get { return Instance.Output; }
            set { Instance.Output = value; }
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
    public sealed class SetPowerAmpOutputStepCollection : System.Collections.IEnumerable
    {
        internal readonly ISetPowerAmpOutputStepCollection Instance;

        internal SetPowerAmpOutputStepCollection(ISetPowerAmpOutputStepCollection instance) { Instance = instance; }

        public System.Int32 Count
        {
            get { return Instance.Count; }
        }
        public SetPowerAmpOutputStep this[System.Int32 index]
        {
            get { return new SetPowerAmpOutputStep(Instance[index]); }
        }
        public SetPowerAmpOutputStep Add()
        {
            return new SetPowerAmpOutputStep(Instance.Add());
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
