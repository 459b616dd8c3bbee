/*
 * Adds S/PDIF-specific user bytes, subframe-B status bits and a track flag to the digital output
 * metadata. The constructor subscribes to changes of the user-byte variable and forwards them
 * through FireUserBytesChanged. It also wraps the StatusBitsTrackA flag and the channel B status
 * bytes. Dispose reverses the subscription and releases both wrappers before passing on to the
 * base.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using InvokeServices = DalleVex.Common.InvokeServices;

namespace DalleVex.FenmeVio.UserModel
{
    public class SpdifOutputMetadata : DigitalOutputMetadata, ISpdifOutputMetadata
    {
        private SpdifOutputKind spdifOutput;

        private BoolSetting trackSetting;

        private DigitalOutputStatusBitsSettings statusBitsB;

        internal SpdifOutputMetadata(SpdifOutputKind vars, IBoolKind_ReadOnly computedProfessionalVar) : base(vars, computedProfessionalVar)
        {
            spdifOutput = vars;
            // Dispose unsubscribes this handler, so the state variable does not keep calling into
            // this object after release.
            spdifOutput.UBytes.ValueChanged += UserBitsA_ValueChanged;

            trackSetting = new BoolSetting(vars.StatusBitsTrackA);

            this.statusBitsB = new DigitalOutputStatusBitsSettings(((SpdifOutputKind) spdifOutput).CBytesB);
        }

        private void UserBitsA_ValueChanged(object sender, EventArgs e)
        {
            FireUserBytesChanged(e);
        }

        public override IScalarKind UserBytesVar
        {
            get
            {
                return ((SpdifOutputKind) spdifOutput).UBytes;
            }
        }

        public override DalleVex.FenmeVio.UserModelServices.IBoolSetting TrackSetting
        {
            get
            {
                return trackSetting;
            }
        }

        /// <summary>
        /// When true, channel B status bits follow subframe A. The value lives in the
        /// StatusBitsTrackA variable through trackSetting.
        /// </summary>
        public bool StatusBitsBSameAsSubframeA
        {
            get
            {
                return trackSetting.Value;
            }
            set
            {
                trackSetting.Value = value;
            }
        }

        public IDigitalOutputStatusBitsSettings StatusBitsA
        {
            get
            {
                // Subframe A uses the status bits of the base class, and only B gets its own
                // wrapper.
                return base.StatusBits;
            }
        }

        public override DigitalOutputStatusBitsSettings InternalStatusBitsB
        {
            get
            {
                return this.statusBitsB;
            }
        }

        public override byte[] UserBytes
        {
            get
            {
                // Returns a copy of the array, so changes a caller makes to it do not reach the
                // stored user bytes.
                return InvokeServices.DoInvoke<byte[]>( () => ( (byte[])((SpdifOutputKind) spdifOutput).UBytes.Value.Clone() ) );
            }
            set
            {
                // The caller's array is assigned to the variable as it is, with no copy made here.
                InvokeServices.DoInvoke<byte[]>( () => ((SpdifOutputKind) spdifOutput).UBytes.Value = value );
            }
        }

        bool disposed = false;

        /// <summary>
        /// The disposed flag makes the release run once, and base.Dispose is reached on every call.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( !disposed )
                {
                    spdifOutput.UBytes.ValueChanged -= UserBitsA_ValueChanged;
                    spdifOutput = null;

                    trackSetting.Dispose();
                    trackSetting = null;

                    statusBitsB.Dispose();
                    statusBitsB = null;
                }
                disposed = true;

            }

            base.Dispose( disposing );
        }
    }
}
