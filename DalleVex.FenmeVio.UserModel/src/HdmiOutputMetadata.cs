/*
 * Adds HDMI audio info frame settings on top of the digital output metadata base. The constructor
 * builds a HdmiAudioInfoFrameSettings from the same adapter, and report serialization writes the
 * base settings before the info frame ones. Disposal releases the info frame object once and then
 * hands off to the base.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// This class is represents Hdmi audio meta-data settings
    /// </summary>
    public class HdmiOutputMetadata : DigitalOutputMetadata, IHdmiOutputMetadata
    {
        internal HdmiOutputMetadata(IHdmiOutputAdapter hdmiOutput, IBoolKind_ReadOnly computedProfessionalVar)
            : base(hdmiOutput, computedProfessionalVar)
        {
            InternalAudioInfoFrames = new HdmiAudioInfoFrameSettings(hdmiOutput);
        }

        /// <summary>
        /// Gets the audio info frame settings
        /// </summary>
        public HdmiAudioInfoFrameSettings InternalAudioInfoFrames { get; private set; }

        /// <inheritdoc />
        public IHdmiAudioInfoFrameSettings AudioInfoFrames => InternalAudioInfoFrames;

        public override void SerializeReportSettings(ReportSection section)
        {
            base.SerializeReportSettings(section);
            InternalAudioInfoFrames.SerializeReportSettings(section);
        }

        private bool disposed;
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                // The disposed flag makes repeated Dispose(true) calls skip the info frame
                // cleanup, while base.Dispose still runs on every call; after disposal
                // InternalAudioInfoFrames and AudioInfoFrames return null.
                if (!disposed)
                {
                    InternalAudioInfoFrames.Dispose();
                    InternalAudioInfoFrames = null;
                }

                disposed = true;
            }

            base.Dispose(disposing);
        }
    }
}
