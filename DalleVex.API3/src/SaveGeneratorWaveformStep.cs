/*
 * Represents one save-generator-waveform step of a sequence to COM clients by forwarding to an
 * ISaveGeneratorWaveformStep. The step's file options are reached through WaveformSettings. The
 * shared step operations (enable, rename, delete, copy, move) act directly on the inner step.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SaveGeneratorWaveformStep
    {
        internal ISaveGeneratorWaveformStep Instance { get; }

        internal SaveGeneratorWaveformStep(ISaveGeneratorWaveformStep instance)
        {
            this.Instance = instance;
        }

        public bool Enabled
        {
            get { return Instance.Enabled; }
            set { Instance.Enabled = value; }
        }

        public SaveGeneratorFileSettings WaveformSettings
        {
            get { return new SaveGeneratorFileSettings(Instance.WaveformSettings); }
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

        /// <summary>
        /// Not cached in the wrapper; every read asks the inner step, so a value captured before a
        /// MoveTo may differ from one read after it.
        /// </summary>
        public int StepIndex
        {
            get { return Instance.StepIndex; }
        }

        /// <summary>
        /// After Delete the wrapper still holds the inner reference, and what later calls do is
        /// decided by the inner object.
        /// </summary>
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
