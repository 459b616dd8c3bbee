using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Single Output EQ Step from a sequence
    /// </summary>
    ///<remarks>
    /// Data Import - Output EQ
    /// 
    /// API Sequence Command string: IMPORTEQCURVE
    /// [IMPORTEQCURVE&lt;CR&gt;&lt;filename&gt;&lt;CR&gt;[&lt;replaceIfExists&gt;&lt;CR&gt;[&lt;invert&gt;]]]
    /// </remarks>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class ImportOutputEqCurveStep
    {
        /// <summary>
        /// Every member forwards to this wrapped step; nothing is cached here.
        /// </summary>
        internal IImportOutputEqCurveStep Instance { get; }

        internal ImportOutputEqCurveStep(IImportOutputEqCurveStep instance)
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
        /// Selection and ProjectItemName decide which EQ the step uses. EqNames lists the EQs the
        /// wrapped step reports and is read-only.
        /// </summary>
        public EqStepSelection Selection
        {
            get
            {
                return (EqStepSelection)Instance.Selection;
            }
            set
            {
                Instance.Selection = (DalleVex.API.EqStepSelection)value;
            }
        }

        public string ProjectItemName
        {
            get
            {
                return Instance.ProjectItemName;
            }
            set
            {
                Instance.ProjectItemName = value;
            }
        }

        /// <summary>
        /// The array comes straight from the wrapped step, with no copy made here.
        /// </summary>
        public string[] EqNames
        {
            get
            {
                return Instance.EqNames;
            }
        }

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

        #endregion

        #region Methods

        /// <summary>
        /// This overload has no renameIfInverted argument, so the wrapped step's default for it
        /// applies.
        /// </summary>
        public void LoadEqFromFile(string fileName, bool invertData, bool replaceIfExists)
        {
            Instance.LoadEqFromFile(fileName, invertData, replaceIfExists);
        }

        /// <summary>
        /// The argument order is invertData then replaceIfExists, which differs from the invert and
        /// replace order in the command string in the class remarks.
        /// </summary>
        public void LoadEqFromFile(string fileName, bool invertData, bool replaceIfExists, bool renameIfInverted)
        {
            Instance.LoadEqFromFile(fileName, invertData, replaceIfExists, renameIfInverted);
        }

        /// <summary>
        /// Deletes the step and removes it from the containing sequence step collection.
        /// </summary>
        public void Delete()
        {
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
            Instance.MoveTo(index);
        }

        #endregion
    }
}
