using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Single Generator EQ Curve Step from a sequence
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class ImportGeneratorEqCurveStep
    {
        /// <summary>
        /// Every property and method forwards straight to this wrapped step; no value is cached
        /// here, so each read reflects the current state of the step.
        /// </summary>
        internal IImportGeneratorEqCurveStep Instance { get; }

        internal ImportGeneratorEqCurveStep(IImportGeneratorEqCurveStep instance)
        {
            Instance = instance;
        }

        #region Properties

        /// <summary>
        /// Gets or sets a value determining if the step is enabled or not.
        /// </summary>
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
        /// Gets or sets the name to show in the sequence for this step.
        /// </summary>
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

        /// <summary>
        /// Gets the step type associated with the step (not writable).
        /// </summary>
        public SequenceStepType StepType
        {
            get
            {
                return (SequenceStepType)Instance.StepType;
            }
        }

        /// <summary>
        /// Gets a value indicating if the step can be deleted (set by product).
        /// </summary>
        public bool CanDelete
        {
            get
            {
                return Instance.CanDelete;
            }
        }

        /// <summary>
        /// Gets the zero-based index of the step in the parent collection.
        /// </summary>
        public int StepIndex
        {
            get
            {
                return Instance.StepIndex;
            }
        }

        /// <summary>
        /// Path of the EQ curve file this step imports. The value is passed through unchecked.
        /// </summary>
        public string Filename
        {
            get
            {
                return Instance.Filename;
            }
            set
            {
                Instance.Filename = value;
            }
        }

        /// <summary>
        /// Forwarded unchanged; this wrapper does not apply any inversion itself.
        /// </summary>
        public bool Invert
        {
            get
            {
                return Instance.Invert;
            }
            set
            {
                Instance.Invert = value;
            }
        }

        /// <summary>
        /// The kind of EQ table the step imports. ResultNameForAbsoluteEq and ChannelForAbsoluteEq
        /// sit beside it and, by their names, apply to the absolute table kind; the wrapper does
        /// not enforce that pairing.
        /// </summary>
        public EQType EQTableType
        {
            get
            {
                return (EQType)Instance.EQTableType;
            }
            set
            {
                Instance.EQTableType = (DalleVex.API.EQType)value;
            }
        }

        /// <summary>
        /// Passed through unchecked; this wrapper does not validate the name against existing
        /// results.
        /// </summary>
        public string ResultNameForAbsoluteEq
        {
            get
            {
                return Instance.ResultNameForAbsoluteEq;
            }
            set
            {
                Instance.ResultNameForAbsoluteEq = value;
            }
        }

        public InputChannelIndex ChannelForAbsoluteEq
        {
            get
            {
                return (InputChannelIndex)Instance.ChannelForAbsoluteEq;
            }
            set
            {
                Instance.ChannelForAbsoluteEq = (DalleVex.API.InputChannelIndex)value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Deletes the step and removes it from the containing sequence step collection.
        /// </summary>
        public void Delete()
        {
            // After this call the wrapper still holds the wrapped step, so later calls on this
            // object go to a step that is no longer in any collection.
            Instance.Delete();
        }

        /// <summary>
        /// Copies the step to the clipboard which can then be pasted into a new location
        /// in a sequence.
        /// </summary>
        public bool CopyToClipboard()
        {
            // Returns the wrapped step's result unchanged; a false value is not turned into an
            // exception here.
            return Instance.CopyToClipboard();
        }

        /// <summary>
        /// Moves a step to the specified position in the sequence.  The step must be currently
        /// contained in a sequence step collection for this to return successfully.
        /// </summary>
        /// <param name="index">The zero-based index position where the step should be moved to.</param>
        public void MoveTo(int index)
        {
            // The index is passed through without a range check here.
            Instance.MoveTo(index);
        }

        #endregion
    }
}
