/*
 * Exposes one AVRCP set-absolute-volume sequence step to COM clients by forwarding every member to
 * the wrapped interface. Step-generic members (name, type, index, delete, clipboard, move) go
 * through an ISequenceStep cast, while Enabled and AbsoluteVolume are read and written directly.
 * No value is cached here.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class AvrcpSetAbsoluteVolumeStep
    {
        internal IAvrcpSetAbsoluteVolumeStep Instance { get; }

        internal AvrcpSetAbsoluteVolumeStep(IAvrcpSetAbsoluteVolumeStep instance)
        {
            Instance = instance;
        }

        public string Name
        {
            // The cast throws InvalidCastException if the wrapped object does not also implement
            // ISequenceStep.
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

        /// <summary>
        /// The value is passed through unchanged, and this wrapper applies no range check.
        /// </summary>
        public int AbsoluteVolume
        {
            get => Instance.AbsoluteVolume;
            set => Instance.AbsoluteVolume = value;
        }
    }
}
