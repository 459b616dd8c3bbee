using System;
using System.Collections.Generic;
using System.Linq;

namespace DalleVex.Om.Common
{
    /// <summary>
    /// One frame of a received bitstream that did not match its reference: the frame, the first
    /// word that differs, the words received and expected, and whether the frame was skipped
    /// (missing from the stream) rather than wrong.
    /// </summary>
    public sealed class CompareBitstreamErrorInfo
    {
        /// <summary>No error: frame -1, no data.</summary>
        public static readonly CompareBitstreamErrorInfo None = new CompareBitstreamErrorInfo(-1, -1, null, null, string.Empty, false);

        public CompareBitstreamErrorInfo(int errorFrame, int errorFrameWordIndex, int[] errorData, int[] referenceData, string errorMessage, bool skippedFrame)
        {
            ErrorFrame = errorFrame;
            ErrorFrameWordIndex = errorFrameWordIndex;
            ErrorData = errorData;
            ReferenceData = referenceData;
            ErrorMessage = errorMessage;
            SkippedFrame = skippedFrame;
        }

        public int ErrorFrame { get; }

        /// <summary>The index in the frame of the first word that differs.</summary>
        public int ErrorFrameWordIndex { get; }

        /// <summary>The words received, as the acquisition holds them; null when not kept.</summary>
        public int[] ErrorData { get; }

        /// <summary>The words of the reference file at the same place; null when not kept.</summary>
        public int[] ReferenceData { get; }

        public string ErrorMessage { get; }

        public bool SkippedFrame { get; }
    }

    /// <summary>
    /// The reading of a bitstream compare: how many frames came in, the first and last frame that
    /// were in sync with the reference (-1 before sync), and the frames that failed.
    /// </summary>
    public sealed class CompareBitstreamMetaData : Data, IEquatable<CompareBitstreamMetaData>
    {
        /// <summary>The reading before anything was received: no frames, no sync, no errors.</summary>
        public static readonly CompareBitstreamMetaData Default = new CompareBitstreamMetaData(0, -1, -1, new CompareBitstreamErrorInfo[0]);

        public CompareBitstreamMetaData(int receivedFrameCount, int startFrame, int lastFrame, IList<CompareBitstreamErrorInfo> errors)
        {
            ReceivedFrameCount = receivedFrameCount;
            StartFrame = startFrame;
            LastFrame = lastFrame;
            Errors = errors;
        }

        public override DatumType DatumType
        {
            get { return DatumType.BitstreamCompare; }
        }

        public override CompareBitstreamMetaData AsBitstreamCompareData()
        {
            return this;
        }

        /// <summary>A bitstream is one stream, whatever the channels it carries.</summary>
        public override int ChannelCount
        {
            get { return 1; }
        }

        public int ReceivedFrameCount { get; }

        /// <summary>The first frame in sync with the reference; -1 while there is no sync.</summary>
        public int StartFrame { get; }

        /// <summary>The last frame in sync with the reference; -1 while there is no sync.</summary>
        public int LastFrame { get; }

        /// <summary>The frames that failed, in the order received; null when the reading keeps none.</summary>
        public IList<CompareBitstreamErrorInfo> Errors { get; }

        /// <summary>Equal counts and frames, and the same failing frames.</summary>
        public bool Equals(CompareBitstreamMetaData other)
        {
            if (other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            return ReceivedFrameCount == other.ReceivedFrameCount && StartFrame == other.StartFrame && LastFrame == other.LastFrame
                && (Errors ?? new CompareBitstreamErrorInfo[0]).Select(e => e.ErrorFrame)
                    .SequenceEqual((other.Errors ?? new CompareBitstreamErrorInfo[0]).Select(e => e.ErrorFrame));
        }

        public override bool Equals(object obj) => Equals(obj as CompareBitstreamMetaData);

        public override int GetHashCode()
        {
            unchecked
            {
                return ((ReceivedFrameCount * 31) + StartFrame) * 31 + LastFrame;
            }
        }
    }
}
