using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Security.Cryptography;
using System.Xml;

namespace DalleVex.Core
{
    /// <summary>
    /// The project's store of waveforms, images, curves and other files ("blobs"), each named by a
    /// BlobHandle and addressed by the digest of its content. The data lives in parts of a package
    /// (the project's scratch package); SaveToPackage writes the blobs and an index into a project
    /// file, LoadFromPackage reads them back. The store created last is Instance.
    /// </summary>
    public sealed class BlobStore : IDisposable
    {
        /// <summary>Reports the blob being written or read and the percent done.</summary>
        public delegate void ProgressDelegate(string blobName, int progress);

        private const string IndexPartName = "/blobs/index.xml";
        private const string BlobContentType = "application/octet-stream";

        /// <summary>Blob data read from plain XML files, by the temporary file holding it.</summary>
        private static readonly Dictionary<string, BlobHandle> PendingBlobData = new Dictionary<string, BlobHandle>(StringComparer.OrdinalIgnoreCase);

        private readonly Package _package;
        private readonly List<Entry> _entries = new List<Entry>();

        public BlobStore(Package package)
        {
            _package = package ?? throw new ArgumentNullException(nameof(package));
            Instance = this;
        }

        /// <summary>The store of the open project.</summary>
        public static BlobStore Instance { get; private set; }

        /// <summary>Raised when blobs are added to or removed from a store, with the handles added or removed.</summary>
        public static event NotifyCollectionChangedEventHandler Changed;

        /// <summary>Turns the store's errors into the application's exceptions; as they are when not set.</summary>
        public static Func<CoreException, Exception> ConvertException { get; set; }

        /// <summary>The file that blob data is copied through for the clipboard.</summary>
        public static string ClipboardFilePath => Path.Combine(Path.GetTempPath(), "FenmeVio.Clipboard.blob");

        #region Queries

        public List<BlobHandle> GetAllBlobHandles() => _entries.Select(e => e.Handle).ToList();

        public List<BlobHandle> GetBlobsOfType(params BlobType[] types) =>
            _entries.Where(e => types.Contains(e.Handle.Type)).Select(e => e.Handle).ToList();

        /// <summary>The blob of the type with the name; null, or an error when throwIfMissing is set, when there is none.</summary>
        public BlobHandle GetBlob(string name, BlobType type, bool throwIfMissing)
        {
            Entry entry = _entries.FirstOrDefault(e => e.Handle.Type == type && e.Handle.MatchesName(name));
            if (entry == null && throwIfMissing)
            {
                throw Convert(CoreError.BlobNotFound.MakeException(name));
            }
            return entry?.Handle;
        }

        /// <summary>The blob's content, to be read and disposed by the caller.</summary>
        public Stream GetBlob(BlobHandle handle) => Find(handle).Part.GetStream(FileMode.Open, FileAccess.Read);

        public long GetBlobLength(BlobHandle handle)
        {
            using (Stream s = GetBlob(handle))
            {
                return s.Length;
            }
        }

        public int GetHandleCountByDigestValue(byte[] digest) => _entries.Count(e => e.Handle.MatchesDigest(digest));

        /// <summary>The blobs not among the referenced handles.</summary>
        public List<BlobHandle> GetUnusedBlobs(IEnumerable<BlobHandle> referencedHandles)
        {
            var referenced = new HashSet<BlobHandle>(referencedHandles ?? Enumerable.Empty<BlobHandle>());
            return _entries.Select(e => e.Handle).Where(h => !referenced.Contains(h)).ToList();
        }

        public bool CheckIfNameExists(BlobType type, string name) => GetBlob(name, type, false) != null;

        /// <summary>Whether the file holds the blob's content.</summary>
        public bool FileMatchesBlob(string fileName, BlobHandle handle) => handle != null && handle.MatchesDigest(ComputeDigest(fileName));

        /// <summary>
        /// A name made from baseName that no blob of the given types has: baseName, then
        /// "baseName 2", "baseName 3", ...
        /// </summary>
        public static string GetUniqueBlobDefinitionName(string baseName, params BlobType[] types)
        {
            BlobStore store = Instance;
            string name = baseName;
            for (int i = 2; store != null && types.Any(t => store.CheckIfNameExists(t, name)); i++)
            {
                name = baseName + " " + i.ToString(CultureInfo.CurrentCulture);
            }
            return name;
        }

        #endregion

        #region Adding and removing

        /// <summary>
        /// Adds a file as a blob named after the file (or blobName). A blob of the type with the
        /// same name and content is returned as it is. Other blobs of the type with the name or
        /// the content raise BlobHandleExistsException, unless replaceIfExists is set: then the
        /// blobs with the name take the file's content.
        /// </summary>
        public BlobHandle AddBlobFromFile(string fileName, BlobType type, bool replaceIfExists = false, string blobName = null)
        {
            byte[] digest = ComputeDigest(fileName);
            string name = string.IsNullOrEmpty(blobName) ? Path.GetFileName(fileName) : blobName;
            BlobHandle same = _entries.Select(e => e.Handle).FirstOrDefault(h => h.Type == type && h.MatchesName(name) && h.MatchesDigest(digest));
            if (same != null)
            {
                return same;
            }
            BlobHandle[] byName, byContent;
            FindConflicts(type, name, digest, out byName, out byContent);
            if (byName.Length > 0 && replaceIfExists)
            {
                foreach (BlobHandle old in byName)
                {
                    RemoveEntry(Find(old));
                }
                OnChanged(NotifyCollectionChangedAction.Remove, byName);
            }
            else if (byName.Length > 0 || byContent.Length > 0)
            {
                throw new BlobHandleExistsException(fileName, byName, byContent);
            }
            var handle = new BlobHandle(name, type, digest);
            using (Stream source = File.OpenRead(fileName))
            {
                AddEntry(handle, source);
            }
            OnChanged(NotifyCollectionChangedAction.Add, new[] { handle });
            return handle;
        }

        /// <summary>A file named after its type from its extension (see AddBlobFromFile).</summary>
        public BlobHandle AddBlobFromFile(string fileName) => AddBlobFromFile(fileName, TypeFromExtension(fileName));

        /// <summary>Raises BlobHandleExistsException when adding the file would clash with blobs of the type.</summary>
        public void CheckIfBlobExists(BlobType type, string fileName)
        {
            BlobHandle[] byName, byContent;
            FindConflicts(type, Path.GetFileName(fileName), ComputeDigest(fileName), out byName, out byContent);
            if (byName.Length > 0 || byContent.Length > 0)
            {
                throw new BlobHandleExistsException(fileName, byName, byContent);
            }
        }

        public void RemoveBlob(BlobHandle handle)
        {
            Entry entry = _entries.FirstOrDefault(e => e.Handle.Equals(handle));
            if (entry != null)
            {
                RemoveEntry(entry);
                OnChanged(NotifyCollectionChangedAction.Remove, new[] { entry.Handle });
            }
        }

        /// <summary>Writes the blob's content to a file.</summary>
        public void SaveBlobToFile(BlobHandle handle, string fileName, ProgressDelegate progress = null)
        {
            using (Stream source = GetBlob(handle))
            using (Stream target = File.Create(fileName))
            {
                Copy(source, target, handle.Name, progress);
            }
        }

        #endregion

        #region Project files

        /// <summary>Writes every blob and the index of their handles into a project package.</summary>
        public void SaveToPackage(Package container, ProgressDelegate progress)
        {
            var index = new XmlDocument();
            XmlElement root = index.CreateElement("Blobs");
            index.AppendChild(root);
            var doc = new XmlProtectedDocument(index);
            int n = 0;
            foreach (Entry entry in _entries)
            {
                Uri uri = PartUri(n++);
                PackagePart part = container.CreatePart(uri, BlobContentType, CompressionOption.Normal);
                using (Stream source = entry.Part.GetStream(FileMode.Open, FileAccess.Read))
                using (Stream target = part.GetStream(FileMode.Create, FileAccess.Write))
                {
                    Copy(source, target, entry.Handle.Name, progress);
                }
                XmlElement element = entry.Handle.SerializeToXml(doc);
                element.SetAttribute("Part", uri.OriginalString);
                root.AppendChild(element);
            }
            PackagePart indexPart = container.CreatePart(PackUriHelper.CreatePartUri(new Uri(IndexPartName, UriKind.Relative)), "text/xml", CompressionOption.Normal);
            using (Stream s = indexPart.GetStream(FileMode.Create, FileAccess.Write))
            {
                index.Save(s);
            }
        }

        /// <summary>
        /// Reads the blobs of a project package saved by SaveToPackage: those of the given types
        /// (all when null) whose names pass the filter (all when null).
        /// </summary>
        public void LoadFromPackage(Package package, ProgressDelegate progress, IEnumerable<BlobType> types, Func<string, bool> nameFilter)
        {
            Uri indexUri = PackUriHelper.CreatePartUri(new Uri(IndexPartName, UriKind.Relative));
            if (!package.PartExists(indexUri))
            {
                return;
            }
            var index = new XmlDocument();
            using (Stream s = package.GetPart(indexUri).GetStream(FileMode.Open, FileAccess.Read))
            {
                index.Load(s);
            }
            var typeList = types?.ToList();
            int before = _entries.Count;
            foreach (XmlElement element in index.DocumentElement.SelectNodes(BlobHandle.ElementName).OfType<XmlElement>().ToList())
            {
                BlobHandle handle = BlobHandle.DeserializeFromXml(element);
                if (typeList != null && !typeList.Contains(handle.Type) || nameFilter != null && !nameFilter(handle.Name)
                    || _entries.Any(e => e.Handle.Equals(handle)))
                {
                    continue;
                }
                PackagePart part = package.GetPart(new Uri(element.GetAttribute("Part"), UriKind.Relative));
                if (package == _package)
                {
                    // The store works in the loaded package itself: its parts are used in place.
                    _entries.Add(new Entry(handle, part));
                    progress?.Invoke(handle.Name, 100);
                    continue;
                }
                using (Stream source = part.GetStream(FileMode.Open, FileAccess.Read))
                {
                    AddEntry(handle, source, progress);
                }
            }
            OnChanged(NotifyCollectionChangedAction.Add, _entries.Skip(before).Select(e => e.Handle).ToArray());
        }

        /// <summary>
        /// Reads a &lt;BlobData Name="..." Type="..."&gt;base64&lt;/BlobData&gt; element of a plain
        /// XML project into a temporary file and returns its path, for DeserializeFromXml.
        /// </summary>
        public static string ReadBlobDataFromXml(XmlReader reader, Action<string, int> progress, string documentFileName)
        {
            string name = reader.GetAttribute("Name");
            string typeText = reader.GetAttribute("Type");
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(typeText))
            {
                throw Convert(CoreError.IncorrectValue.MakeException(documentFileName));
            }
            var type = (BlobType)XmlProtectedDocument.ParseEnum(typeof(BlobType), typeText);
            progress?.Invoke(name, 0);
            string path = Path.Combine(Path.GetTempPath(), "FenmeVio.BlobData." + Guid.NewGuid().ToString("N") + ".tmp");
            using (Stream target = File.Create(path))
            {
                var buffer = new byte[64 * 1024];
                int read;
                while ((read = reader.ReadElementContentAsBase64(buffer, 0, buffer.Length)) > 0)
                {
                    target.Write(buffer, 0, read);
                }
            }
            progress?.Invoke(name, 100);
            lock (PendingBlobData)
            {
                PendingBlobData[path] = new BlobHandle(name, type, ComputeDigest(path));
            }
            return path;
        }

        /// <summary>
        /// Adds the blobs read by ReadBlobDataFromXml (in that order) that a BlobHandle element
        /// under root names, and deletes their temporary files. With mergeDuplicates, a blob whose
        /// type and content are already stored is not added: duplicates maps it to the blob kept.
        /// </summary>
        public void DeserializeFromXml(XmlElement root, Queue<string> blobDataFilePaths, bool mergeDuplicates, out Dictionary<BlobHandle, BlobHandle> duplicates)
        {
            duplicates = new Dictionary<BlobHandle, BlobHandle>();
            int before = _entries.Count;
            var referenced = root.SelectNodes("//" + BlobHandle.ElementName).OfType<XmlElement>().Select(e => e.GetAttribute("Name")).ToList();
            while (blobDataFilePaths.Count > 0)
            {
                string path = blobDataFilePaths.Dequeue();
                BlobHandle handle;
                lock (PendingBlobData)
                {
                    if (!PendingBlobData.TryGetValue(path, out handle))
                    {
                        continue;
                    }
                    PendingBlobData.Remove(path);
                }
                try
                {
                    if (!referenced.Any(handle.MatchesName) || _entries.Any(e => e.Handle.Equals(handle)))
                    {
                        continue;
                    }
                    Entry kept = mergeDuplicates ? _entries.FirstOrDefault(e => e.Handle.Type == handle.Type && e.Handle.MatchesDigest(handle.Digest)) : null;
                    if (kept != null)
                    {
                        duplicates[handle] = kept.Handle;
                        continue;
                    }
                    using (Stream source = File.OpenRead(path))
                    {
                        AddEntry(handle, source);
                    }
                }
                finally
                {
                    File.Delete(path);
                }
            }
            OnChanged(NotifyCollectionChangedAction.Add, _entries.Skip(before).Select(e => e.Handle).ToArray());
        }

        #endregion

        public void Dispose()
        {
            _entries.Clear();
            if (Instance == this)
            {
                Instance = null;
            }
        }

        private void FindConflicts(BlobType type, string name, byte[] digest, out BlobHandle[] byName, out BlobHandle[] byContent)
        {
            var ofType = _entries.Select(e => e.Handle).Where(h => h.Type == type).ToList();
            byName = ofType.Where(h => h.MatchesName(name)).ToArray();
            byContent = ofType.Where(h => !h.MatchesName(name) && h.MatchesDigest(digest)).ToArray();
        }

        private Entry Find(BlobHandle handle)
        {
            Entry entry = _entries.FirstOrDefault(e => e.Handle.Equals(handle));
            if (entry == null)
            {
                throw Convert(CoreError.BlobNotFound.MakeException(handle?.Name));
            }
            return entry;
        }

        private void AddEntry(BlobHandle handle, Stream source, ProgressDelegate progress = null)
        {
            Uri uri = PartUri(Guid.NewGuid());
            PackagePart part = _package.CreatePart(uri, BlobContentType, CompressionOption.Normal);
            using (Stream target = part.GetStream(FileMode.Create, FileAccess.Write))
            {
                Copy(source, target, handle.Name, progress);
            }
            _entries.Add(new Entry(handle, part));
        }

        private void RemoveEntry(Entry entry)
        {
            _entries.Remove(entry);
            if (entry.Part.Package == _package)
            {
                _package.DeletePart(entry.Part.Uri);
            }
        }

        private static Uri PartUri(object id) => PackUriHelper.CreatePartUri(new Uri("/blobs/data/" + id + ".bin", UriKind.Relative));

        private static void Copy(Stream source, Stream target, string name, ProgressDelegate progress)
        {
            var buffer = new byte[64 * 1024];
            long length = source.CanSeek ? source.Length : 0, done = 0;
            int read;
            progress?.Invoke(name, 0);
            while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
            {
                target.Write(buffer, 0, read);
                done += read;
                if (length > 0)
                {
                    progress?.Invoke(name, (int)(done * 100 / length));
                }
            }
        }

        private static byte[] ComputeDigest(string fileName)
        {
            using (var sha = SHA256.Create())
            using (Stream s = File.OpenRead(fileName))
            {
                return sha.ComputeHash(s);
            }
        }

        private static BlobType TypeFromExtension(string fileName)
        {
            switch ((Path.GetExtension(fileName) ?? string.Empty).ToLowerInvariant())
            {
                case ".wav":
                    return BlobType.Waveform;
                case ".bmp":
                case ".gif":
                case ".jpg":
                case ".jpeg":
                case ".png":
                    return BlobType.Image;
                case ".csv":
                    return BlobType.Csv;
                case ".xls":
                    return BlobType.Excel;
                case ".xlsx":
                    return BlobType.Excel_2007;
                case ".txt":
                    return BlobType.PlainText;
                default:
                    return BlobType.Binary;
            }
        }

        private static Exception Convert(CoreException exception) => ConvertException?.Invoke(exception) ?? exception;

        /// <summary>Tells the listeners which handles came or went; nothing when none did.</summary>
        private static void OnChanged(NotifyCollectionChangedAction action, IList handles)
        {
            if (handles.Count > 0)
            {
                Changed?.Invoke(null, new NotifyCollectionChangedEventArgs(action, handles));
            }
        }

        private sealed class Entry
        {
            public Entry(BlobHandle handle, PackagePart part)
            {
                Handle = handle;
                Part = part;
            }

            public BlobHandle Handle { get; }
            public PackagePart Part { get; }
        }
    }
}
