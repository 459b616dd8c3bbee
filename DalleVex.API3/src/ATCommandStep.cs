/*
 * Forwards every member of one AT-command sequence step to the wrapped IATCommandStep, exposed to
 * COM as a dual interface. The shared step members go through its ISequenceStep view, while
 * Enabled, ATCommand, Delay and Wait go to the step's own interface; nothing is checked or stored
 * here.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class ATCommandStep
    {
        internal IATCommandStep Instance { get; }

        /// <summary>
        /// Internal, so COM clients cannot create a step; they get one from code in this assembly
        /// that wraps an existing instance.
        /// </summary>
        internal ATCommandStep(IATCommandStep instance)
        {
            Instance = instance;
        }

        public string Name
        {
            get => ((ISequenceStep)Instance).Name;
            set => ((ISequenceStep)Instance).Name = value;
        }

        public SequenceStepType StepType => (SequenceStepType)((ISequenceStep)Instance).StepType;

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

        public bool Enabled
        {
            get => Instance.Enabled;
            set => Instance.Enabled = value;
        }

        public string ATCommand
        {
            get => Instance.ATCommand;
            set => Instance.ATCommand = value;
        }

        public double Delay
        {
            get => Instance.Delay;
            set => Instance.Delay = value;
        }

        public BluetoothAtCommandWait Wait
        {
            // Both directions cast between the two BluetoothAtCommandWait enums by numeric value,
            // so a member present on only one side passes through as an unnamed number.
            get => (BluetoothAtCommandWait)Instance.Wait;
            set => Instance.Wait = (DalleVex.API.BluetoothAtCommandWait)value;
        }
    }
}
