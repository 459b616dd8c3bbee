/*
 * Wraps an ISelectInputEqCurveStep for COM clients and forwards each setting of the step plus the
 * standard step operations (rename, delete, copy, move). EQ curves can be loaded from a file
 * through LoadEqFromFile, and EqNames returns the inner step's list. The wrapper enforces no link
 * between Selection, ProjectItemName, Filename, Invert, Input and Channel. Each is set on the
 * inner step independently, and the enums are cast numerically.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SelectInputEqCurveStep
    {
        /// <summary>
        /// Every member reads or writes through this reference; the wrapper stores no copy of any
        /// setting.
        /// </summary>
        internal ISelectInputEqCurveStep Instance { get; }

        internal SelectInputEqCurveStep(ISelectInputEqCurveStep instance)
        {
            this.Instance = instance;
        }

        public bool Enabled
        {
            get { return Instance.Enabled; }
            set { Instance.Enabled = value; }
        }

        public EqStepSelection Selection
        {
            get { return (EqStepSelection)Instance.Selection; }
            set { Instance.Selection = (DalleVex.API.EqStepSelection)value; }
        }

        public string ProjectItemName
        {
            get { return Instance.ProjectItemName; }
            set { Instance.ProjectItemName = value; }
        }

        public string[] EqNames
        {
            get { return Instance.EqNames; }
        }

        public string Filename
        {
            get { return Instance.Filename; }
            set { Instance.Filename = value; }
        }

        public bool Invert
        {
            get { return Instance.Invert; }
            set { Instance.Invert = value; }
        }

        public TelviRixInputSelection Input
        {
            get { return (TelviRixInputSelection)Instance.Input; }
            set { Instance.Input = (DalleVex.API.TelviRixInputSelection)value; }
        }

        /// <summary>
        /// Channel and Input are separate forwarded values; this wrapper does not change one when
        /// the other is set.
        /// </summary>
        public MeasuredInputChannelIndex Channel
        {
            get { return (MeasuredInputChannelIndex)Instance.Channel; }
            set { Instance.Channel = (DalleVex.API.MeasuredInputChannelIndex)value; }
        }

        /// <summary>
        /// Calls the inner three-argument overload, so no renameIfInverted value is passed; COM has
        /// no overloading and sees the four-argument version under a decorated name.
        /// </summary>
        public void LoadEqFromFile(string fileName, bool invertData, bool replaceIfExists)
        {
            Instance.LoadEqFromFile(fileName, invertData, replaceIfExists);
        }

        public void LoadEqFromFile(string fileName, bool invertData, bool replaceIfExists, bool renameIfInverted)
        {
            Instance.LoadEqFromFile(fileName, invertData, replaceIfExists, renameIfInverted);
        }

        public string Name
        {
            get { return Instance.Name; }
            set { Instance.Name = value; }
        }

        public SequenceStepType StepType
        {
            get { return (SequenceStepType)Instance.StepType; }
        }

        public bool CanDelete
        {
            get { return Instance.CanDelete; }
        }

        public int StepIndex
        {
            get { return Instance.StepIndex; }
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
