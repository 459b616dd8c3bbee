/*
 * Exposes one measurement step of a sequence to COM clients. It wraps an IMeasurementStep and
 * forwards every property and method to it unchanged, apart from enum casts. The wrapper holds no
 * state of its own, so reads always come from the wrapped step and writes go straight to it. The
 * ComVisible and AutoDual attributes publish the public members as a dual class interface, so
 * adding, removing or reordering them changes that interface for early-bound COM clients.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class MeasurementStep
    {
        internal IMeasurementStep Instance { get; }
        /// <summary>
        /// Internal, so only this assembly creates wrappers. The instance is stored without a null
        /// check, so a null here shows up as a NullReferenceException on the first member used.
        /// </summary>
        internal MeasurementStep(IMeasurementStep instance)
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
        /// <summary>
        /// Explicit casts convert between this namespace's DataNoteType and
        /// DalleVex.API.DataNoteType by underlying number, not by name, so the two enums must keep
        /// matching values.
        /// </summary>
        public DataNoteType DataSetNoteType
        {
            get
            {
                return (DataNoteType)Instance.DataSetNoteType;
            }
            set
            {
                Instance.DataSetNoteType = (DalleVex.API.DataNoteType)value;
            }
        }
        public string DataSetNotePrompt
        {
            get
            {
                return Instance.DataSetNotePrompt;
            }
            set
            {
                Instance.DataSetNotePrompt = value;
            }
        }
        public string DataSetNoteCustomText
        {
            get
            {
                return Instance.DataSetNoteCustomText;
            }
            set
            {
                Instance.DataSetNoteCustomText = value;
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

        public void Delete()
        {
            Instance.Delete();
        }
        public bool CopyToClipboard()
        {
            return Instance.CopyToClipboard();
        }
        public void MoveTo(int index)
        {
            Instance.MoveTo(index);
        }
    }
}
