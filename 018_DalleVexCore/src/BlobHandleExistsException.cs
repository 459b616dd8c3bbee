using System;
using System.Linq;

namespace DalleVex.Core
{
    /// <summary>
    /// A file could not be added to the BlobStore because blobs of its type already have its name
    /// or its content. The caller may replace them (BlobStore.AddBlobFromFile with replace set).
    /// </summary>
    [Serializable]
    public class BlobHandleExistsException : Exception
    {
        public BlobHandleExistsException(string fileName, BlobHandle[] matchesByName, BlobHandle[] matchesByContent)
            : base(ResourceService.GetString(CoreError.BlobExists, (matchesByName.FirstOrDefault() ?? matchesByContent.FirstOrDefault())?.Name ?? fileName))
        {
            FileName = fileName;
            BlobHandleMatchesByName = matchesByName;
            BlobHandleMatchesByContent = matchesByContent;
        }

        /// <summary>The file that was being added.</summary>
        public string FileName { get; }

        public BlobHandle[] BlobHandleMatchesByName { get; }

        public BlobHandle[] BlobHandleMatchesByContent { get; }

        public bool MatchesByName => BlobHandleMatchesByName.Length > 0;

        public bool MatchesByContent => BlobHandleMatchesByContent.Length > 0;
    }
}
