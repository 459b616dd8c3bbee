using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Runs the measurement once more, appending its data, with a waveform of the project (or the
    /// measurement's own generator signal when none is chosen), and puts a note on the data as the
    /// measurement's own step does.
    /// </summary>
    public class AppendedMeasurementStepKind : SequenceStepKind
    {
        private static readonly BlobType[] WaveformTypes = { BlobType.AudioBlob, BlobType.WfmBlob };

        public AppendedMeasurementStepKind()
        {
            WfmHandle = Add(new CustomKind<BlobHandle>("WfmHandle"));
            NoteSettings = Add(new DataNoteStepSettingsKind());
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.AppendedMeasurement; }
        }

        /// <summary>The waveform the measurement runs with, or null for its own signal.</summary>
        public CustomKind<BlobHandle> WfmHandle { get; }

        public DataNoteStepSettingsKind NoteSettings { get; }

        /// <summary>The choices for the waveform: "no waveform" first, then the project's waveforms by name.</summary>
        public string[] GetWaveforms()
        {
            var names = new List<string> { ResourceService.GetString(ResourceString.No_Waveform) };
            if (BlobStore.Instance != null)
                names.AddRange(BlobStore.Instance.GetBlobsOfType(WaveformTypes).Select(h => h.Name));
            return names.ToArray();
        }

        /// <summary>
        /// Chooses the waveform of a name (ignoring case); "no waveform" (or an empty name) chooses
        /// none. A name the project has no waveform of is refused (OmObjectNameNotFound).
        /// </summary>
        public void SetWaveform(string name)
        {
            if (string.IsNullOrEmpty(name) || string.Equals(name, ResourceService.GetString(ResourceString.No_Waveform), StringComparison.CurrentCultureIgnoreCase))
            {
                WfmHandle.Value = null;
                return;
            }
            BlobHandle handle = BlobStore.Instance?.GetBlobsOfType(WaveformTypes).FirstOrDefault(h => h.MatchesName(name));
            if (handle == null)
                throw ApiExtensions.MakeException(APError.OmObjectNameNotFound);
            WfmHandle.Value = handle;
        }
    }
}
