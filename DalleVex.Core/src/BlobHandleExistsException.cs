using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Security;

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

        /// <summary>Deserialization constructor: the file and the matching handles come back as GetObjectData stores them.</summary>
        protected BlobHandleExistsException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            FileName = info.GetString(nameof(FileName));
            BlobHandleMatchesByName = (BlobHandle[])info.GetValue(nameof(BlobHandleMatchesByName), typeof(BlobHandle[]));
            BlobHandleMatchesByContent = (BlobHandle[])info.GetValue(nameof(BlobHandleMatchesByContent), typeof(BlobHandle[]));
        }

        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(nameof(FileName), FileName);
            info.AddValue(nameof(BlobHandleMatchesByName), BlobHandleMatchesByName);
            info.AddValue(nameof(BlobHandleMatchesByContent), BlobHandleMatchesByContent);
        }

        /// <summary>The file that was being added.</summary>
        public string FileName { get; }

        public BlobHandle[] BlobHandleMatchesByName { get; }

        public BlobHandle[] BlobHandleMatchesByContent { get; }

        public bool MatchesByName => BlobHandleMatchesByName.Length > 0;

        public bool MatchesByContent => BlobHandleMatchesByContent.Length > 0;
    }
}
