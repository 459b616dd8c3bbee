using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// COM-visible wrapper for a sequence step that disconnects a Bluetooth device. It has no
    /// settings beyond the common step members.
    /// </summary>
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
                return (bool)Instance.Enabled;
            }
            set
            {
                Instance.Enabled = (bool)value;
            }
        }
        public string Name
        {
            get
            {
                return (string)Instance.Name;
            }
            set
            {
                Instance.Name = (string)value;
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
                return (bool)Instance.CanDelete;
            }
        }
        public int StepIndex
        {
            get
            {
                return (int)Instance.StepIndex;
            }
        }
        /// <summary>
        /// Check CanDelete first. This wrapper adds no guard of its own.
        /// </summary>
        public void Delete()
        {
            Instance.Delete();
        }
        public bool CopyToClipboard()
        {
            return (bool)Instance.CopyToClipboard();
        }
        /// <summary>
        /// The target index is forwarded without a range check.
        /// </summary>
        public void MoveTo(int index)
        {
            Instance.MoveTo(index);
        }
    }
}
