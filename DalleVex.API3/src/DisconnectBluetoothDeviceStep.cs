/*
 * Wraps an IDisconnectBluetoothDeviceStep for COM with the common sequence-step members. Every
 * member forwards to the inner step, and StepType converts between the two SequenceStepType enums
 * by numeric cast, so the two enums must keep matching values.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DisconnectBluetoothDeviceStep
    {
        internal IDisconnectBluetoothDeviceStep Instance { get; private set; }
        internal DisconnectBluetoothDeviceStep(IDisconnectBluetoothDeviceStep instance)
        {
            Instance = instance;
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
        /// <summary>
        /// Whether deletion is allowed can be read from CanDelete, but this wrapper calls the inner
        /// Delete without checking it first.
        /// </summary>
        public void Delete()
        {
            Instance.Delete();
        }
        public bool CopyToClipboard()
        {
            // Returns the inner step's success flag as is.
            return Instance.CopyToClipboard();
        }
        public void MoveTo(int index)
        {
            // index is not checked here. StepIndex is read live from the inner step, so it shows
            // whatever position the move left.
            Instance.MoveTo(index);
        }
    }
}
