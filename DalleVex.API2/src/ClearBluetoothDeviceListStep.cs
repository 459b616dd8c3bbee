using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Windows.Forms;
namespace DalleVex.API
{
    /// <summary>
    /// Represents a Clear Bluetooth Device List sequence step
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ClearBluetoothDeviceListStep
    {
        internal readonly IClearBluetoothDeviceListStep Instance;

        internal ClearBluetoothDeviceListStep(IClearBluetoothDeviceListStep instance)
        {
            this.Instance = instance;
        }


        /// <summary>
        /// Sets or gets whether this sequence step is enabled
        /// </summary>
        public bool Enabled
        {
            get
            {
                return this.Instance.Enabled;
            }
            set
            {
                this.Instance.Enabled = value;
            }
        }

        /// <summary>
        /// Sets or gets the Bluetooth device list that to clear
        /// </summary>
        public BluetoothDeviceListType DeviceListType
        {
            get
            {
                return this.Instance.DeviceListType;
            }
            set
            {
                this.Instance.DeviceListType = value;
            }
        }
        /// <summary>
        /// Sets or gets the step name.
        /// </summary>
        public string Name
        {
            get
            {
                return ((ISequenceStep)this.Instance).Name;
            }
            set
            {
                ((ISequenceStep)this.Instance).Name = value;
            }
        }

        /// <summary>
        /// Gets the step type.
        /// </summary>
        public SequenceStepType StepType
        {
            get
            {
                return ((ISequenceStep)this.Instance).StepType;
            }
        }

        /// <summary>
        /// Returns whether the step can be deleted.
        /// </summary>
        public bool CanDelete
        {
            get
            {
                return ((ISequenceStep)this.Instance).CanDelete;
            }
        }

        /// <summary>
        /// Returns the step index. The first step has index zero.
        /// </summary>
        public int StepIndex
        {
            get
            {
                return ((ISequenceStep)this.Instance).StepIndex;
            }
        }

        /// <summary>
        /// Deletes the step.
        /// </summary>
        public void Delete()
        {
            ((ISequenceStep)this.Instance).Delete();
        }

        /// <summary>
        /// Copies the sequence step to the Clipboard
        /// </summary>
        public bool CopyToClipboard()
        {
            return ((ISequenceStep)this.Instance).CopyToClipboard();
        }

        /// <summary>
        /// Moves the step to the given index. The first step has index zero.
        /// </summary>
        /// <param name="index">The index of the step.</param>
        public void MoveTo(int index)
        {
            ((ISequenceStep)this.Instance).MoveTo(index);
        }
    }
}
