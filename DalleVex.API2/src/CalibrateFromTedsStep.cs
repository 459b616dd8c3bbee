using System.CodeDom.Compiler;
using System.Windows.Forms;
using System.Linq;
namespace DalleVex.API
{
    /// <summary>
    /// Represents a Calibrate from TEDS sequence step
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class CalibrateFromTedsStep
    {
        internal readonly ICalibrateFromTedsStep Instance;

        internal CalibrateFromTedsStep(ICalibrateFromTedsStep instance)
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
        /// Sets or gets the TEDS interface type of the external microphone
        /// </summary>
        public TedsInterfaceType TedsInterface
        {
            get
            {
                return this.Instance.TedsInterface;
            }
            set
            {
                this.Instance.TedsInterface = value;
            }
        }

        /// <summary>
        /// Sets or gets the TEDS microphone ID. This field is required only if TEDS interface is set to "Serial External"
        /// </summary>
        public int TedsMicrophoneId
        {
            get
            {
                return this.Instance.TedsMicrophoneId;
            }
            set
            {
                this.Instance.TedsMicrophoneId = value;
            }
        }

        /// <summary>
        /// Sets or gets the TEDS data source .
        /// </summary>
        public TransducerTedsChannel TedsSource
        {
            get
            {
                return this.Instance.TedsSource;
            }
            set
            {
                this.Instance.TedsSource = value;
            }
        }

        /// <summary>
        /// Sets or gets whether to  set dB SPL #1 in TEDS if "Transducer Information" is selected as the TEDS source
        /// </summary>
        public bool SetdBSpl1
        {
            get
            {
                return this.Instance.SetdBSpl1;
            }
            set
            {
                this.Instance.SetdBSpl1 = value;
            }
        }

        /// <summary>
        /// Sets or gets whether to  set dB SPL #2 in TEDS if  "Transducer Information" is selected as the TEDS source
        /// </summary>
        public bool SetdBSpl2
        {
            get
            {
                return this.Instance.SetdBSpl2;
            }
            set
            {
                this.Instance.SetdBSpl2 = value;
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
