using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Single Limits Data Import Step from a sequence
    /// </summary>
    /// <remarks>
    /// This can be any sequence step that imports limits data.
    /// </remarks>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class ImportLimitsDataStep
    {
        /// <summary>
        /// Every member forwards to this wrapped step; nothing is cached, so values always come
        /// from the step itself.
        /// </summary>
        internal IImportLimitsDataStep Instance { get; }

        internal ImportLimitsDataStep(IImportLimitsDataStep instance)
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
        /// The single result selected for the import. ResultNames is read-only and returns the list
        /// the wrapped step reports.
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
        /// Returns whatever array the wrapped step gives, with no copy made in this wrapper.
        /// </summary>
        public string[] ResultNames
        {
            get
            {
                return Instance.ResultNames;
            }
        }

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
        /// The upper and lower limit settings form two parallel groups, each with its own import
        /// flag, offset curve name and invert flag. The wrapper does not require the flag to be set
        /// before a curve name.
        /// </summary>
        public bool ImportToUpperLimit
        {
            get
            {
                return Instance.ImportToUpperLimit;
            }
            set
            {
                Instance.ImportToUpperLimit = value;
            }
        }

        /// <summary>
        /// Names a curve, by the look of LimitOffsetCurves, rather than a file; it is passed
        /// through unchecked.
        /// </summary>
        public string UpperLimitOffsetCurve
        {
            get
            {
                return Instance.UpperLimitOffsetCurve;
            }
            set
            {
                Instance.UpperLimitOffsetCurve = value;
            }
        }

        public bool InvertUpperLimitOffsetCurve
        {
            get
            {
                return Instance.InvertUpperLimitOffsetCurve;
            }
            set
            {
                Instance.InvertUpperLimitOffsetCurve = value;
            }
        }

        public bool ImportToLowerLimit
        {
            get
            {
                return Instance.ImportToLowerLimit;
            }
            set
            {
                Instance.ImportToLowerLimit = value;
            }
        }

        public string LowerLimitOffsetCurve
        {
            get
            {
                return Instance.LowerLimitOffsetCurve;
            }
            set
            {
                Instance.LowerLimitOffsetCurve = value;
            }
        }

        public bool InvertLowerLimitOffsetCurve
        {
            get
            {
                return Instance.InvertLowerLimitOffsetCurve;
            }
            set
            {
                Instance.InvertLowerLimitOffsetCurve = value;
            }
        }

        /// <summary>
        /// Read-only list from the wrapped step. Curves are added to it through
        /// LoadLimitOffsetCurve or CreateLimitOffsetCurve, not by assignment.
        /// </summary>
        public string[] LimitOffsetCurves
        {
            get
            {
                return Instance.LimitOffsetCurves;
            }
        }

        public bool TrackFirst
        {
            get
            {
                return Instance.TrackFirst;
            }
            set
            {
                Instance.TrackFirst = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// replaceIfExists is forwarded as given; what happens on a name clash is decided by the
        /// wrapped step.
        /// </summary>
        public void LoadLimitOffsetCurve(string fileName, bool replaceIfExists)
        {
            Instance.LoadLimitOffsetCurve(fileName, replaceIfExists);
        }

        /// <summary>
        /// The arrays are taken by ref with [In] so COM callers can pass them by reference while
        /// the data flows only inward. xValues and yValues are expected to pair up point by point,
        /// for example three x values with three y values, but their lengths are not checked here.
        /// </summary>
        public void CreateLimitOffsetCurve(string curveName, string xUnit, [In] ref double[] xValues, string yUnit, [In] ref double[] yValues, bool replaceIfExists)
        {
            Instance.CreateLimitOffsetCurve(curveName, xUnit, xValues, yUnit, yValues, replaceIfExists);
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
