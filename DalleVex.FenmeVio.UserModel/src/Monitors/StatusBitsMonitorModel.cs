/*
 * Reports digital channel-status and user bytes from a read-only metadata reading. Each getter
 * runs in InvokeServices.DoInvoke and uses the reading only when the metadata is active and the
 * needed value is non-null; otherwise it returns a zero-filled array of fixed size, or a validity
 * of None.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.DigitalMetaData;
using System.Collections.Generic;
using static DalleVex.Om.Common.ScalarKindExtensions;

namespace DalleVex.FenmeVio.UserModel.Monitors
{
    public class StatusBitsMonitorModel : SignalMonitorModelBase, IStatusBitsMonitor
    {
        private const string MonitorGuid = "{0956FD81-6CFB-49A1-943F-F076FDD56ED8}";
        private readonly ICustomKind_ReadOnly<DigitalMetaDataReading> _metadata;

        /// <summary>
        /// Size of one channel-status block (A or B); the user-byte fallback is twice this, 48
        /// bytes.
        /// </summary>
        public const int NumBytes = 24;

        internal StatusBitsMonitorModel(ICustomKind_ReadOnly<DigitalMetaDataReading> metadata)
            : base(UserModelResources.SignalMonitor_StatusBits, DalleVex.Core.PreferencesType.InputSampleRateMonitor)
        {
            _metadata = metadata;
        }

        protected override IEnumerable<string> Guids { get { yield return MonitorGuid; } }

        /// <summary>
        /// Falls back to a new zero array of 2 * 24 = 48 bytes when the metadata is inactive or
        /// either reading is null.
        /// </summary>
        public byte[] UserBytes => InvokeServices.DoInvoke(() =>
        {
            if (_metadata.IsActive() && _metadata.Value != null && _metadata.Value.UBytes != null)
                return _metadata.Value.UBytes;
            return new byte[2 * NumBytes];
        });

        public IStatusBitsValues StatusBitsA => InvokeServices.DoInvoke(() =>
        {
            byte[] bytes;
            if (_metadata.IsActive() && _metadata.Value != null && _metadata.Value.CBytesA != null)
                bytes = _metadata.Value.CBytesA;
            else
                bytes = new byte[NumBytes];
            // A new StatusBitsValues is built on every read, over either the A bytes or 24 zero
            // bytes.
            return new StatusBitsValues(bytes);
        });

        public IStatusBitsValues StatusBitsB => InvokeServices.DoInvoke(() =>
        {
            byte[] bytes;
            if (_metadata.IsActive() && _metadata.Value != null && _metadata.Value.CBytesB != null)
                bytes = _metadata.Value.CBytesB;
            else
                bytes = new byte[NumBytes];
            return new StatusBitsValues(bytes);
        });

        /// <summary>
        /// The validity flags need only an active, non-null reading, with no check on the byte
        /// arrays.
        /// </summary>
        public ChannelStatusValidity ValidityA => InvokeServices.DoInvoke(() =>
             (_metadata.IsActive() && _metadata.Value != null) ? _metadata.Value.GetChannelStatusValidityA : ChannelStatusValidity.None);

        public ChannelStatusValidity ValidityB => InvokeServices.DoInvoke(() =>
             (_metadata.IsActive() && _metadata.Value != null) ? _metadata.Value.GetChannelStatusValidityB : ChannelStatusValidity.None);
    }
}
