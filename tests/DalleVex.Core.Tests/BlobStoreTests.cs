/*
 * Exercises BlobStore over System.IO.Packaging packages in a per-test temporary folder. Files are
 * added as blobs to a store on a scratch package, saved into a second package, and loaded back by
 * a new store. The tests cover reuse of an identical file, lookup by name and digest, clashes by
 * name or by content and their replacement, and the static Changed event.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using DalleVex.Core;
using Xunit;

namespace DalleVex.Core.Tests
{
    public class BlobStoreTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own folder, and Dispose deletes it with everything inside.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "CoreBlobTests." + Guid.NewGuid().ToString("N"));

        public BlobStoreTests() => Directory.CreateDirectory(_dir);

        public void Dispose() => Directory.Delete(_dir, true);

        private string WriteFile(string name, string text)
        {
            string path = Path.Combine(_dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void SavedBlobsLoadBackByNameAndDigest()
        {
            string wav = WriteFile("tone.wav", "RIFF tone data");
            string csv = WriteFile("curve.csv", "1,2\n3,4");
            string project = Path.Combine(_dir, "project.approjx");

            BlobHandle saved;
            using (Package scratch = Package.Open(Path.Combine(_dir, "scratch.approjx"), FileMode.Create))
            using (var store = new BlobStore(scratch))
            {
                saved = store.AddBlobFromFile(wav, BlobType.Waveform);
                store.AddBlobFromFile(csv);
                // Adding the same file again returns the very same handle instead of creating a
                // second blob.
                Assert.Same(saved, store.AddBlobFromFile(wav, BlobType.Waveform));
                using (Package target = Package.Open(project, FileMode.Create))
                {
                    // The store's blobs are written into the separate project package.
                    store.SaveToPackage(target, null);
                }
            }

            using (Package loaded = Package.Open(project, FileMode.Open))
            using (var store = new BlobStore(loaded))
            {
                // The last argument filters by name, so only tone.wav is loaded and curve.csv
                // stays out of the store.
                store.LoadFromPackage(loaded, null, null, name => name == "tone.wav");
                // The name lookup ignores case, and the handle it finds compares equal to the one
                // saved from the other store.
                BlobHandle handle = store.GetBlob("TONE.wav", BlobType.Waveform, true);
                Assert.Equal(saved, handle);
                Assert.Equal(1, store.GetHandleCountByDigestValue(saved.Digest));
                Assert.Null(store.GetBlob("curve.csv", BlobType.Csv, false));
                using (var reader = new StreamReader(store.GetBlob(handle)))
                {
                    Assert.Equal("RIFF tone data", reader.ReadToEnd());
                }
                // The file on disk still holds the blob's content, so it matches.
                Assert.True(store.FileMatchesBlob(wav, handle));
            }
        }

        [Fact]
        public void ClashesByNameOrContentAreReportedUnlessReplaced()
        {
            using (Package scratch = Package.Open(Path.Combine(_dir, "scratch.approjx"), FileMode.Create))
            using (var store = new BlobStore(scratch))
            {
                BlobHandle first = store.AddBlobFromFile(WriteFile("a.png", "image one"), BlobType.Image);

                // The same content under another name clashes by content only.
                var byContent = Assert.Throws<BlobHandleExistsException>(() => store.AddBlobFromFile(WriteFile("b.png", "image one"), BlobType.Image));
                Assert.True(byContent.MatchesByContent);
                Assert.False(byContent.MatchesByName);

                string changed = WriteFile("a.png", "image two");
                // Rewriting a.png keeps the name but changes the content, so it clashes by name
                // and reports the first handle.
                var byName = Assert.Throws<BlobHandleExistsException>(() => store.AddBlobFromFile(changed, BlobType.Image));
                Assert.Equal(first, byName.BlobHandleMatchesByName.Single());

                // Passing true replaces the old blob: the new handle has a different digest and is
                // the only Image blob.
                BlobHandle replaced = store.AddBlobFromFile(changed, BlobType.Image, true);
                Assert.False(replaced.MatchesDigest(first.Digest));
                Assert.Equal(new[] { replaced }, store.GetBlobsOfType(BlobType.Image));
                Assert.Equal("a.png 2", BlobStore.GetUniqueBlobDefinitionName("a.png", BlobType.Waveform, BlobType.Image));
            }
        }

        [Fact]
        public void ChangedNamesTheBlobsAddedAndRemoved()
        {
            var events = new System.Collections.Generic.List<System.Collections.Specialized.NotifyCollectionChangedEventArgs>();
            System.Collections.Specialized.NotifyCollectionChangedEventHandler record = (s, e) => events.Add(e);
            // Changed is static, so the handler is removed in finally. The events are also
            // filtered down to those naming eq, because other stores can raise it too.
            BlobStore.Changed += record;
            try
            {
                using (Package scratch = Package.Open(Path.Combine(_dir, "scratch.approjx"), FileMode.Create))
                using (var store = new BlobStore(scratch))
                {
                    BlobHandle eq = store.AddBlobFromFile(WriteFile("eq.csv", "20,0\n20000,0"));
                    store.RemoveBlob(eq);
                    // Add events carry the handle in NewItems, and Remove events carry it in
                    // OldItems.
                    var mine = events.Where(e => (e.NewItems ?? e.OldItems).Contains(eq)).ToList();
                    Assert.Equal(new[] { System.Collections.Specialized.NotifyCollectionChangedAction.Add, System.Collections.Specialized.NotifyCollectionChangedAction.Remove }, mine.Select(e => e.Action).ToArray());
                }
            }
            finally
            {
                BlobStore.Changed -= record;
            }
        }
    }
}
