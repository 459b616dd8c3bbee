/*
 * Wraps an IDigitalSyncDelayStep for COM and forwards the delay value, enabled flag, name and step
 * bookkeeping to the inner sequence step. StepType is converted between the two SequenceStepType
 * enums by numeric cast, so the enums must keep matching values. Nothing is cached, so StepIndex
 * read after MoveTo or Delete comes from the inner step.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DigitalSyncDelayStep
    {
        internal IDigitalSyncDelayStep Instance { get; private set; }
        internal DigitalSyncDelayStep(IDigitalSyncDelayStep instance)
        {
            Instance = instance;
        }
        public double Delay
        {
            get
            {
                return (double)Instance.Delay;
            }
            set
            {
                Instance.Delay = (double)value;
            }
        }
        public bool Enabled
        {
            get
            {
                return Instance.Enabled;
            }
            set
            {
                Instance.Enabled = value;
            }
        }
        public string Name
        {
            get
            {
                return Instance.Name;
            }
            set
            {
                Instance.Name = value;
            }
        }
        public SequenceStepType StepType
        {
            get
            {
                // This is a numeric cast between enums. An inner value with no matching member in
                // this namespace's enum still passes through as a number.
                return (SequenceStepType)Instance.StepType;
            }
        }
        public bool CanDelete
        {
            get
            {
                return Instance.CanDelete;
            }
        }
        public int StepIndex
        {
            get
            {
                return Instance.StepIndex;
            }
        }
        public void Delete()
        {
            Instance.Delete();
        }
        public bool CopyToClipboard()
        {
            return Instance.CopyToClipboard();
        }
        /// <summary>
        /// The index is passed unchecked, and any range rule belongs to the inner step.
        /// </summary>
        public void MoveTo(int index)
        {
            Instance.MoveTo(index);
        }
    }
}
