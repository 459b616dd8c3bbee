using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Versioning;

namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SetDeviceDelayStep
    {
        internal readonly ISetDeviceDelayStep Instance;

        internal SetDeviceDelayStep(ISetDeviceDelayStep instance) { Instance = instance; }

        public System.Boolean Enabled
        {
            get { return Instance.Enabled; }
            set { Instance.Enabled = value; }
        }
        public DutDelaySettings Settings
        {
            get { return new DutDelaySettings(Instance.Settings); }
        }
        public DelayGenerator Generator
        {
            get { return new DelayGenerator(Instance.Generator); }
        }
        public InputChannelIndex MeasuredChannel
        {
            get { return Instance.MeasuredChannel; }
            set { Instance.MeasuredChannel = value; }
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
    public sealed class SetDeviceDelayStepCollection : System.Collections.IEnumerable
    {
        internal readonly ISetDeviceDelayStepCollection Instance;

        internal SetDeviceDelayStepCollection(ISetDeviceDelayStepCollection instance) { Instance = instance; }

        public System.Int32 Count
        {
            get { return Instance.Count; }
        }
        public SetDeviceDelayStep this[System.Int32 index]
        {
            get { return new SetDeviceDelayStep(Instance[index]); }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
