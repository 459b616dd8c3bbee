using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// <para>
    /// Imports an amplifier correction curve into the sequence.
    /// </para>
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class ImportAmplifierCorrectionCurveStep
    {
        ///<summary>
        ///<para>This member hides the object hierarchy so when binding in .NET this helper layer isn't shown.</para>
        ///</summary>
        internal IImportAmplifierCorrectionCurveStep Instance { get; private set; }
        ///<summary>
        ///<para>This is the constructor.</para>
        ///</summary>
        internal ImportAmplifierCorrectionCurveStep(IImportAmplifierCorrectionCurveStep instance)
        {
            // Instance is not checked for null. A null surfaces on the first member access.
            Instance = instance;
        }
        ///<summary>
        ///<para>Controls whether the step is enabled or not.</para>
        ///</summary>
	public bool Enabled
        {
            get
            {
                // Enabled and Filename are declared directly on
                // IImportAmplifierCorrectionCurveStep, so no cast is needed.
                return Instance.Enabled;
            }
            set
            {
                // The value is forwarded unchanged.
                Instance.Enabled = value;
            }
        }
        ///<summary>
        ///<para>The name of file where the amplifier curve is.</para>
        ///</summary>
	public string Filename
        {
            get
            {
                // This returns the curve file path as stored on the step.
                return Instance.Filename;
            }
            set
            {
                // The path is forwarded unchanged. Whether the file exists is not checked here.
                Instance.Filename = value;
            }
        }
        ///<summary>
        ///<para>Controls the name/label of the step. Defaults to the step name/type.</para>
        ///</summary>
        public string Name
        {
            get
            {
                // The common step members are reached through ISequenceStep. If that interface is
                // missing, the cast throws InvalidCastException.
                return ((ISequenceStep)Instance).Name;
            }
            set
            {
                ((ISequenceStep)Instance).Name = value;
            }
        }
        ///<summary>
        ///<para>The step type.</para>
        ///</summary>
        public SequenceStepType StepType
        {
            get
            {
                // This is read-only.
                return (SequenceStepType)((ISequenceStep)Instance).StepType;
            }
        }
        ///<summary>
        ///<para>Indicates whether the step can be deleted or not.</para>
        ///</summary>
        public bool CanDelete
        {
            get
            {
                // Check this before calling Delete.
                return ((ISequenceStep)Instance).CanDelete;
            }
        }
        ///<summary>
        ///<para>Indicates the index of this step in the sequence.</para>
        ///</summary>
        public int StepIndex
        {
            get
            {
                // This is read-only. It reflects the step's current position and changes after
                // MoveTo.
                return ((ISequenceStep)Instance).StepIndex;
            }
        }
        ///<summary>
        ///<para>Removes the sequence step</para>
        ///</summary>
        public void Delete()
        {
            ((ISequenceStep)Instance).Delete();
        }
        ///<summary>
        ///<para>Copies the selected step to the system clipboard. Pasting is only supported to a sequence and within the TelviRix GUI.</para>
        ///</summary>
        public bool CopyToClipboard()
        {
            // This returns the result of the underlying copy. Pasting works only within a sequence
            // in the TelviRix GUI.
            return ((ISequenceStep)Instance).CopyToClipboard();
        }
        ///<summary>
        ///<para>Move the step to an index.</para>
        ///</summary>
        ///<param name="index">Position in sequence.</param>
        public void MoveTo(int index)
        {
            ((ISequenceStep)Instance).MoveTo(index);
        }
    }
}
