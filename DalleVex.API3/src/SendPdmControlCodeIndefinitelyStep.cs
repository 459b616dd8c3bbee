/*
 * Exposes a sequence step that sends a PDM control code by forwarding to an
 * ISendPdmControlCodeIndefinitelyStep. The code is a single byte, and MsbFirst and Edge are
 * forwarded beside it, with Edge cast numerically to the DalleVex.API PdmControlCodeEdge. The
 * standard step operations forward unchanged.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SendPdmControlCodeIndefinitelyStep
    {
        internal ISendPdmControlCodeIndefinitelyStep Instance { get; }

        internal SendPdmControlCodeIndefinitelyStep(ISendPdmControlCodeIndefinitelyStep instance)
        {
            this.Instance = instance;
        }

        public bool Enabled
        {
            get { return Instance.Enabled; }
            set { Instance.Enabled = value; }
        }

        public bool MsbFirst
        {
            get { return Instance.MsbFirst; }
            set { Instance.MsbFirst = value; }
        }

        /// <summary>
        /// Typed as byte, so .NET callers cannot pass values outside 0 to 255; no other range check
        /// is made before the value reaches the inner step.
        /// </summary>
        public byte CodeValue
        {
            get { return Instance.CodeValue; }
            set { Instance.CodeValue = value; }
        }

        public PdmControlCodeEdge Edge
        {
            get { return (PdmControlCodeEdge)Instance.Edge; }
            set { Instance.Edge = (DalleVex.API.PdmControlCodeEdge)value; }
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

        /// <summary>
        /// The target index goes to the inner step unchecked; StepIndex shows the result on its
        /// next read.
        /// </summary>
        public void MoveTo(int index)
        {
            Instance.MoveTo(index);
        }
    }
}
