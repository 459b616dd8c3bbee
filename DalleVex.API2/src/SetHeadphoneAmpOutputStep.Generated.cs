using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Versioning;

namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SetHeadphoneAmpOutputStep
    {
        internal readonly ISetHeadphoneAmpOutputStep Instance;

        internal SetHeadphoneAmpOutputStep(ISetHeadphoneAmpOutputStep instance) { Instance = instance; }

        public System.Boolean Enabled
        {
            get { return Instance.Enabled; }
            set { Instance.Enabled = value; }
        }
        public HeadphoneAmplifierOutput Output
        {
            get { return Instance.Output; }
            set { Instance.Output = value; }
        }
        public AmplifierSenseChannel ImpedanceSenseChannel
        {
            get { return Instance.ImpedanceSenseChannel; }
            set { Instance.ImpedanceSenseChannel = value; }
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
    public sealed class SetHeadphoneAmpOutputStepCollection : System.Collections.IEnumerable
    {
        internal readonly ISetHeadphoneAmpOutputStepCollection Instance;

        internal SetHeadphoneAmpOutputStepCollection(ISetHeadphoneAmpOutputStepCollection instance) { Instance = instance; }

        public System.Int32 Count
        {
            get { return Instance.Count; }
        }
        public SetHeadphoneAmpOutputStep this[System.Int32 index]
        {
            get { return new SetHeadphoneAmpOutputStep(Instance[index]); }
        }
        public SetHeadphoneAmpOutputStep Add()
        {
            return new SetHeadphoneAmpOutputStep(Instance.Add());
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
