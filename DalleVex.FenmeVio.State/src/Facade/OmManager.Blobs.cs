using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Facade
{
    public sealed partial class OmManager
    {
        /// <summary>The blob types that hold measured or generated waveform data, which the store keeps only while referenced.</summary>
        private static readonly BlobType[] WaveformDataTypes =
        {
            BlobType.Waveform, BlobType.WfmBlob, BlobType.RawWaveformData, BlobType.AudioBlob, BlobType.TimeDomain,
        };

        /// <summary>Every blob handle the settings of a state tree refer to, once each.</summary>
        public static List<BlobHandle> GetReferencedBlobHandles(CoronaKind statebase)
        {
            var handles = new List<BlobHandle>();
            foreach (ScalarKind kind in statebase.ScalarDescendants)
            {
                foreach (BlobHandle handle in HandlesOf(kind))
                {
                    if (!handles.Contains(handle))
                        handles.Add(handle);
                }
            }
            return handles;
        }

        /// <summary>The kinds holding the settings that refer to <paramref name="handle"/> (a step, a context, a settings group ...).</summary>
        public ICollection<CollectionKind> GetBlobReferences(BlobHandle handle)
        {
            var parents = new List<CollectionKind>();
            foreach (ScalarKind kind in BlobKinds())
            {
                if (HandlesOf(kind).Contains(handle) && kind.Parent != null && !parents.Contains(kind.Parent))
                    parents.Add(kind.Parent);
            }
            return parents;
        }

        /// <summary>
        /// Takes the blob out of every setting that refers to it (one transaction), then out of
        /// the project's blob store.
        /// </summary>
        public void RemoveReferencedBlob(BlobHandle handle)
        {
            CommitMultipleChanges(MakeReplaceChanges(handle, null));
            BlobStore.Instance?.RemoveBlob(handle);
        }

        /// <summary>
        /// Puts a file that clashed with stored blobs (<paramref name="clash"/>) into the project's
        /// blob store in place of the blobs of its name, of their type, and points the setting at it;
        /// every setting that referred to those blobs refers to the new one (one transaction). On a
        /// clash by content alone the setting refers to the stored blob of that content.
        /// </summary>
        public void ReplaceBlob(ICustomKind_ReadWrite<BlobHandle> kind, string fileName, BlobHandleExistsException clash)
        {
            BlobHandle added = clash.MatchesByName
                ? RequireStore().AddBlobFromFile(fileName, clash.BlobHandleMatchesByName[0].Type, true)
                : clash.BlobHandleMatchesByContent[0];
            List<StatebaseChange> changes = clash.BlobHandleMatchesByName.SelectMany(old => MakeReplaceChanges(old, added)).ToList();
            changes.Add(new ScalarChange(kind, added));
            CommitMultipleChanges(changes);
        }

        /// <summary>
        /// Replaces stored blobs by the content of a file: each becomes a blob of the file, named
        /// after the file (or keeping its own name when <paramref name="nameFromFile"/> is false),
        /// and every setting that referred to it refers to the new one. The old blobs leave the store.
        /// </summary>
        public void ReplaceBlobs(IEnumerable<BlobHandle> handles, string fileName, bool nameFromFile = true)
        {
            BlobStore store = RequireStore();
            var changes = new List<StatebaseChange>();
            var removed = new List<BlobHandle>();
            foreach (BlobHandle old in handles.Distinct().ToList())
            {
                BlobHandle added = store.AddBlobFromFile(fileName, old.Type, true, nameFromFile ? null : old.Name);
                if (added.Equals(old))
                    continue;
                changes.AddRange(MakeReplaceChanges(old, added));
                removed.Add(old);
            }
            CommitMultipleChanges(changes);
            foreach (BlobHandle old in removed)
                store.RemoveBlob(old);
        }

        /// <summary>
        /// Points every setting whose blob is no longer in the store at the stored blob of the same
        /// content and type (after duplicates were removed on reading a project). One transaction.
        /// </summary>
        public static void FixupBlobHandleReferences()
        {
            BlobStore store = BlobStore.Instance;
            if (store == null || Instance == null)
                return;
            List<BlobHandle> stored = store.GetAllBlobHandles();
            var changes = new List<StatebaseChange>();
            foreach (BlobHandle handle in GetReferencedBlobHandles(Instance.Statebase))
            {
                if (stored.Contains(handle))
                    continue;
                BlobHandle survivor = stored.FirstOrDefault(h => h.Type == handle.Type && h.MatchesDigest(handle.Digest));
                if (survivor != null)
                    changes.AddRange(Instance.MakeReplaceChanges(handle, survivor));
            }
            Instance.CommitMultipleChanges(changes);
        }

        /// <summary>Removes from the project's blob store the waveform data that no setting refers to any more.</summary>
        public static void RemoveUnusedDataFromBlobStore()
        {
            BlobStore store = BlobStore.Instance;
            if (store == null || Instance == null)
                return;
            List<BlobHandle> referenced = GetReferencedBlobHandles(Instance.Statebase);
            foreach (BlobHandle unused in store.GetBlobsOfType(WaveformDataTypes).Where(h => !referenced.Contains(h)).ToList())
                store.RemoveBlob(unused);
        }

        /// <summary>
        /// Sets a blob setting to the stored blob of one of <paramref name="types"/> named
        /// <paramref name="name"/>; a name no such blob has (the "none" entry) clears it.
        /// </summary>
        public static void SelectBlobHandle(ICustomKind_ReadWrite<BlobHandle> kind, string name, params BlobType[] types)
        {
            BlobHandle handle = FindStoredBlob(name, types);
            if (!BlobHandle.HandlesAreEqual(kind.Value, handle))
                Instance.CommitMultipleChanges(new StatebaseChange[] { new ScalarChange(kind, handle) });
        }

        /// <summary>As above, for a blob held outside the state tree: <paramref name="select"/> takes the blob (or null).</summary>
        public static void SelectBlobHandle(Action<BlobHandle> select, string name, params BlobType[] types)
        {
            select(FindStoredBlob(name, types));
        }

        /// <summary>
        /// Writes the first sheet of an Excel workbook (.xls or .xlsx) to a CSV file of the same
        /// name in the temporary folder and returns its path.
        /// </summary>
        public static string ConvertExcelToCsv(string fileName)
        {
            List<FakeSpreadsheet.SheetView> sheets = XlsImporter.OpenExcelFile(fileName);
            string csvPath = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(fileName) + ".csv");
            using (var book = new FakeSpreadsheet())
            {
                if (sheets.Count > 0)
                    book.Sheets.Add(sheets[0]);
                book.SaveCsv(csvPath, false);
            }
            return csvPath;
        }

        /// <summary>"Measurement (Signal Path)" for the measurement a kind belongs to, or the signal path's name alone.</summary>
        public static string GetParentMeasurementAndSignalPathNames(CollectionKind kind)
        {
            MeasurementContextKind context = kind as MeasurementContextKind ?? kind.FindAncestorOf<MeasurementContextKind>();
            SignalPathKind signalPath = context?.SignalPath ?? kind.FindAncestorOf<SignalPathKind>();
            if (context == null)
                return signalPath?.Name.Value ?? string.Empty;
            return signalPath == null ? context.Name.Value : context.Name.Value + " (" + signalPath.Name.Value + ")";
        }

        private static BlobHandle FindStoredBlob(string name, BlobType[] types)
        {
            BlobStore store = BlobStore.Instance;
            if (store == null || string.IsNullOrEmpty(name))
                return null;
            return store.GetBlobsOfType(types).FirstOrDefault(h => h.MatchesName(name));
        }

        private static BlobStore RequireStore()
        {
            return BlobStore.Instance ?? throw new InvalidOperationException("The project has no blob store.");
        }

        /// <summary>The scalar kinds of the project that hold a blob handle or an array of them.</summary>
        private IEnumerable<ScalarKind> BlobKinds()
        {
            return Statebase.ScalarDescendants.Where(k => k.ValueType == typeof(BlobHandle) || k.ValueType == typeof(BlobHandle[]));
        }

        private static IEnumerable<BlobHandle> HandlesOf(ScalarKind kind)
        {
            switch (kind.ObjectValue)
            {
                case BlobHandle handle:
                    return new[] { handle };
                case BlobHandle[] handles:
                    return handles.Where(h => h != null);
                default:
                    return Enumerable.Empty<BlobHandle>();
            }
        }

        /// <summary>
        /// The changes that make every setting referring to <paramref name="old"/> refer to
        /// <paramref name="replacement"/> instead; a null replacement takes it out of arrays.
        /// </summary>
        private List<StatebaseChange> MakeReplaceChanges(BlobHandle old, BlobHandle replacement)
        {
            var changes = new List<StatebaseChange>();
            foreach (ScalarKind kind in BlobKinds())
            {
                if (kind.ObjectValue is BlobHandle handle && handle.Equals(old))
                {
                    changes.Add(new ScalarChange(kind, replacement));
                }
                else if (kind.ObjectValue is BlobHandle[] handles && handles.Contains(old))
                {
                    BlobHandle[] updated = replacement == null
                        ? handles.Where(h => !old.Equals(h)).ToArray()
                        : handles.Select(h => old.Equals(h) ? replacement : h).ToArray();
                    changes.Add(new ScalarChange(kind, updated));
                }
            }
            return changes;
        }
    }
}
