using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Single Result Data Import Step from a sequence
    /// </summary>
    /// <remarks>
    /// This can be any sequence step that imports result data.
    /// </remarks>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class ImportResultDataStep
    {
        /// <summary>
        /// Every member forwards to this wrapped step; nothing is cached, so reads always show the
        /// step's current state.
        /// </summary>
        internal IImportResultDataStep Instance { get; }

        internal ImportResultDataStep(IImportResultDataStep instance)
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
        /// The result that the imported data goes to. ResultNames gives the read-only list the
        /// wrapped step reports.
        /// </summary>
        public string ResultName
        {
            get
            {
                return Instance.ResultName;
            }
            set
            {
                Instance.ResultName = value;
            }
        }

        /// <summary>
        /// The array comes straight from the wrapped step, with no copy made here.
        /// </summary>
        public string[] ResultNames
        {
            get
            {
                return Instance.ResultNames;
            }
        }

        /// <summary>
        /// Path of the result file to import. It is passed through with no existence check.
        /// </summary>
        public string FileName
        {
            get
            {
                return Instance.FileName;
            }
            set
            {
                Instance.FileName = value;
            }
        }

        /// <summary>
        /// Free text that is stored on the step as given.
        /// </summary>
        public string Notes
        {
            get
            {
                return Instance.Notes;
            }
            set
            {
                Instance.Notes = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Deletes the step and removes it from the containing sequence step collection.
        /// </summary>
        public void Delete()
        {
            // After deletion this wrapper still refers to the removed step, so later calls go to a
            // step that is no longer in a collection.
            Instance.Delete();
        }

        /// <summary>
        /// Copies the step to the clipboard which can then be pasted into a new location
        /// in a sequence.
        /// </summary>
        public bool CopyToClipboard()
        {
            return Instance.CopyToClipboard();
        }

        /// <summary>
        /// Moves a step to the specified position in the sequence.  The step must be currently
        /// contained in a sequence step collection for this to return successfully.
        /// </summary>
        /// <param name="index">The zero-based index position where the step should be moved to.</param>
        public void MoveTo(int index)
        {
            // The index goes through without a range check.
            Instance.MoveTo(index);
        }

        #endregion
    }
}
