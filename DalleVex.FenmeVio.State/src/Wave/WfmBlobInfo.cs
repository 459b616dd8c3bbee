using DalleVex.Core;

namespace DalleVex.Om.Wave
{
    /// <summary>A waveform file added to the project's blobs: its blob and what it holds.</summary>
    public class WfmBlobInfo
    {
        public WfmBlobInfo(BlobHandle bh, WfmFileInfo wfmFileInfo)
        {
            Bh = bh;
            WfmFileInfo = wfmFileInfo;
        }

        public BlobHandle Bh { get; }

        public WfmFileInfo WfmFileInfo { get; }
    }
}
