using System;
using System.ComponentModel;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.Om.Wave;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The context of an encoded bitstream comparison: the input stream is compared, frame by
    /// frame, with a reference file, which the generator can also play.
    /// </summary>
    [MeasurementContext(MeasurementType.CompareEncodedBitstream)]
    public class CompareBitstreamContext : MeasurementContextKind<SquareGeneratorKind, CompareBitstreamSettingsKind>
    {
        public CompareBitstreamContext()
            : base(new SquareGeneratorKind(), new CompareBitstreamSettingsKind())
        {
            Settings.ReferenceFileHandle.SetActiveRule(ActiveRuleType.Generator, () => !Generator.ArbWfmSettings.HasWaveform, Generator.ArbWfmSettings.WfmHandle);
            Settings.ReferenceFileHandle.ValueChanged += (s, e) =>
            {
                ReadReferenceInfo();
                ReferenceSignalChanged?.Invoke(this, EventArgs.Empty);
            };
        }

        /// <summary>The message of the prompt shown before the comparison.</summary>
        public StringKind PromptMessage
        {
            get { return Settings.PromptMessage; }
        }

        /// <summary>Raised when another reference file is chosen.</summary>
        public event EventHandler ReferenceSignalChanged;

        /// <summary>Asks the program to show the prompt; a handler that cancels the event stops the comparison.</summary>
        public event CancelEventHandler OnShowPrompt;

        /// <summary>Shows the prompt when the settings ask for one; false when the operator cancelled it.</summary>
        public bool ShowPrompt()
        {
            if (!Settings.ShowPrompt.Value)
                return true;
            var args = new CancelEventArgs();
            OnShowPrompt?.Invoke(this, args);
            return !args.Cancel;
        }

        /// <summary>Adds a waveform file to the project's blobs and makes it the reference.</summary>
        public void LoadSignalFromFile(string fileName, MeasurementProgressEventHandler progress)
        {
            WfmBlobInfo blobInfo = WfmUtil.GetWaveformFileInfoFromFile(fileName, false, progress);
            ChangeBatch.Commit(new ScalarChange(Settings.ReferenceFileInfo, blobInfo.WfmFileInfo), new ScalarChange(Settings.ReferenceFileHandle, blobInfo.Bh));
        }

        /// <summary>Reads what the reference file holds when it is not known yet (a project was read), from the project's blobs.</summary>
        private void ReadReferenceInfo()
        {
            BlobHandle handle = Settings.ReferenceFileHandle.Value;
            WfmFileInfo info = Settings.ReferenceFileInfo.Value;
            if (handle != null && info != null && info.FileName == handle.Name)
                return;
            info = handle != null && BlobStore.Instance != null && BlobStore.Instance.GetAllBlobHandles().Contains(handle)
                ? WfmUtil.GetWaveformFileInfoFromBlob(handle).WfmFileInfo
                : null;
            ChangeBatch.Commit(new ScalarChange(Settings.ReferenceFileInfo, info));
        }
    }
}
