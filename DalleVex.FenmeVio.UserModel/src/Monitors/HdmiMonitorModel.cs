using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.DigitalMetaData;
using static DalleVex.FenmeVio.UserModel.Properties.UserModelResources;
using static DalleVex.Common.InvokeServices;
using System;
using System.Collections.Generic;

namespace DalleVex.FenmeVio.UserModel.Monitors
{
    /// <summary>
    /// Represents the monitor providing an interface to the HDMI monitor window as well as the methods to read HDMI Metadata information.
    /// </summary>
    public class HdmiMonitorModel : SignalMonitorModelBase, IHdmiMonitor
    {
        /// <summary>
        /// Gets the setting that determines the target device for outbound CEC messages.
        /// </summary>
        /// <returns>
        /// The multi-targeted <see cref="EnumSetting{CecDeviceType}" />.
        /// </returns>
        public EnumSetting<CecDeviceType> MessageTargetSetting { get; private set; }

        /// <summary>
        /// Gets the source connector used to send CEC messages.
        /// </summary>
        /// <returns>
        /// The multi-targeted <see cref="EnumSetting{CecMessageSendFrom}" />.
        /// </returns>
        public EnumSetting<CecMessageSendFrom> SendFromSetting { get; private set; }

        /// <summary>
        /// Gets the setting that determines whether to use a predefined type_id or to create a custom message to send out.
        /// </summary>
        /// <returns>
        /// The multi-targeted <see cref="EnumSetting{CecMessageSendType}" />.
        /// </returns>
        public EnumSetting<CecMessageSendType> MessageTypeSetting { get; private set; }

        /// <summary>
        /// Gets the CEC Message ID (Opcode) setting.  HEX setting.
        /// </summary>
        /// <returns>
        /// The multi-targeted <see cref="IntSetting" />.
        /// </returns>
        public IntSetting MessageIdSetting { get; private set; }

        private ICustomKind_ReadWrite<byte[]> _messageBytes;
        private IEnumKind_ReadWrite<CecMessageSendType> _messageType;
        private readonly ICustomKind_ReadOnly<DigitalMetaDataReading> _metadata;
        private const string MonitorGuid = "{6D2A02D6-44EF-42DB-9330-23164ADB817D}";

        internal HdmiMonitorModel(
            ICustomKind_ReadOnly<DigitalMetaDataReading> metadata,
            IEnumKind_ReadWrite<CecDeviceType> target,
            IEnumKind_ReadWrite<CecMessageSendFrom> sendFrom,
            IEnumKind_ReadWrite<CecMessageSendType> messageType,
            IIntKind_ReadWrite messageId,
            ICustomKind_ReadWrite<byte[]> messageBytes)
            : base(SignalMonitor_AudioInfoFrames, PreferencesType.SingleInput)
        {
            _metadata = metadata;
            MessageTargetSetting = new EnumSetting<CecDeviceType>(target, null);
            // Only send-from choices accepted by IncludeSendFrom are offered; the other enum
            // settings apply no filter.
            SendFromSetting = new EnumSetting<CecMessageSendFrom>(sendFrom, IncludeSendFrom);
            MessageTypeSetting = new EnumSetting<CecMessageSendType>(messageType, null);
            // The opcode is held as an int setting; the property below narrows it to a byte.
            MessageIdSetting = new IntSetting(messageId, true, 2);
            _messageBytes = messageBytes;
            _messageType = messageType;
        }

        /// <summary>
        /// Gets a collection of monitor guids as strings.
        /// </summary>
        /// <value>
        /// The guids.
        /// </value>
        /// <returns>
        /// The collection of <see cref="string:" />.
        /// </returns>
        protected override IEnumerable<string> Guids { get { yield return MonitorGuid; } }
        /// <summary>
        /// A choice is kept only when validation returns it unchanged, so any value that the
        /// current output connector, the HDMI front and rear input activity, and the hardware would
        /// replace with another source is filtered out.
        /// </summary>
        private bool IncludeSendFrom(CecMessageSendFrom sendFrom)
        {
            var outputConn = OmManager.Instance.Statebase.OutputConnector.Value;
            // Current connector and input states are read on each call, so the allowed set changes
            // with the instrument configuration.
            return CoronaKind.ValidateCecSendFrom(sendFrom, false, (OutputConnectorType)outputConn, OmManager.Instance.Statebase.IsInputActive(InputConnectorType.HdmiFront), OmManager.Instance.Statebase.IsInputActive(InputConnectorType.HdmiRear), OmManager.Instance.HardwareInfo) == sendFrom;
        }

        /// <summary>
        /// Retrieves the Audio Info Frame values for the monitor.
        /// </summary>
        /// <returns>
        /// The <see cref="IHdmiAudioInfoFrameValues" />.
        /// </returns>
        public IHdmiAudioInfoFrameValues AudioInfoFrameValues => DoInvoke(() =>
        {
            DigitalMetaDataReading value = null;
            // Values are passed on only when the metadata is active and carries an audio info
            // frame; otherwise the wrapper is given null.
            if (_metadata.IsActive() && _metadata.Value != null && _metadata.Value.AudioInfoFrame != null)
            {
                value = _metadata.Value;
            }
            return new HdmiAudioInfoFrameWrapper(value);
        });

        /// <summary>
        /// Gets or sets the CEC message source.
        /// Guaranteed member of the <see cref="SendFromSetting" /> setting.
        /// </summary>
        /// <value>
        /// The send CEC message from.
        /// </value>
        public CecMessageSendFrom SendCecMessageFrom
        {
            get => SendFromSetting.Value;
            set => SendFromSetting.Value = value;
        }

        /// <summary>
        /// Gets or sets the CEC message target.
        /// Guaranteed member of the <see cref="MessageTargetSetting" /> setting.
        /// </summary>
        /// <value>
        /// The CEC message follower.
        /// </value>
        public CecDeviceType CecMessageFollower
        {
            get => MessageTargetSetting.Value;
            set => MessageTargetSetting.Value = value;
        }

        /// <summary>
        /// Gets or sets the type of the CEC message to send.
        /// Guaranteed member of the <see cref="MessageTypeSetting" /> setting.
        /// </summary>
        /// <value>
        /// The type of the CEC message.
        /// </value>
        public CecMessageSendType CecMessageType
        {
            get => MessageTypeSetting.Value;
            set => MessageTypeSetting.Value = value;
        }

        /// <summary>
        /// Gets or sets the CEC Message Opcode sent in the CEC message header.
        /// Guaranteed member of the <see cref="MessageIdSetting" /> setting.
        /// </summary>
        /// <value>
        /// The CEC message opcode.
        /// </value>
        public byte CecMessageOpcode
        {
            get => (byte)MessageIdSetting.Value;
            set => MessageIdSetting.Value = value;
        }

        /// <summary>
        /// Gets or sets the CEC message operands.
        /// Property returns <c>null</c> if <see cref="CecMessageType" /> is set to <see cref="DalleVex.API.CecMessageSendType.TypeId" /> or if the message bytes are invalid.
        /// Setter must contain a non-null, and non-empty array when <see cref="CecMessageType" /> is set to <see cref="DalleVex.API.CecMessageSendType.Custom" />, otherwise an exception will be thrown.
        /// </summary>
        /// <value>
        /// The CEC message operands.
        /// </value>
        public byte[] CecMessageOperands
        {
            get => DoInvoke(() => _messageBytes.Value);
            set => DoInvoke(() => _messageBytes.Value = value);
        }

        /// <summary>
        /// Indicates a new <see cref="CecMessageOperands" /> value has been received
        /// </summary>
        public event EventHandler CecMessageBytesChanged
        {
            add => _messageBytes.ValueChanged += value;
            remove => _messageBytes.ValueChanged -= value;
        }

        /// <summary>
        /// Send the custom CEC message as defined by <seealso cref="CecMessageFollower" />, <seealso cref="SendCecMessageFrom" />, and <seealso cref="CecMessageOperands" />.
        /// Before calling this method, one of the two mutually exclusives <see cref="CecMessageOpcode" /> or <see cref="CecMessageOperands" /> must be set.
        /// </summary>
        /// <returns>
        /// Result of the send.
        /// </returns>
        /// <exception cref="DalleVex.API.ArgumentException"><paramref name="CecMessageType" /> is set to <see cref="DalleVex.API.CecMessageSendType.TypeId" /> and no Opcode was specified, or</exception>
        /// <exception cref="DalleVex.API.ArgumentException"><paramref name="CecMessageType" /> is set to <see cref="DalleVex.API.CecMessageSendType.Custom" /> and no message bytes were specified.</exception>
        public CecSendResult SendCecMessage() => DoInvoke(() =>
        {
            // The opcode is passed only for the TypeId message type; for custom messages null is
            // sent and the operand bytes define the message.
            byte? opcode = null;
            if (CecMessageType == CecMessageSendType.TypeId)
            {
                opcode = CecMessageOpcode;
            }
            // All message fields are read from the current settings at the moment of sending, so
            // they must be set before this call.
            return OmManager.Instance.Statebase.SendCecMessage(SendCecMessageFrom, CecMessageFollower, opcode, CecMessageOperands, true);
        });

        /// <summary>
        /// Returns active state (<c>true</c> or <c>false</c>).
        /// </summary>
        /// <value>
        /// <c>true</c> if [cec message active]; otherwise, <c>false</c>.
        /// </value>
        public bool CecMessageActive => _messageType.IsActive();

        /// <summary>
        /// Indicates a change in the active status of the CEC message type.
        /// </summary>
        public event EventHandler CecMessageActiveChanged
        {
            add => _messageType.ActiveChanged += value;
            remove => _messageType.ActiveChanged -= value;
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Each setting is checked for null so a second Dispose call does nothing for settings
            // already released.
            if (MessageTargetSetting != null)
            {
                MessageTargetSetting.Dispose();
                MessageTargetSetting = null;
            }
            if (SendFromSetting != null)
            {
                SendFromSetting.Dispose();
                SendFromSetting = null;
            }
            if (MessageTypeSetting != null)
            {
                MessageTypeSetting.Dispose();
                MessageTypeSetting = null;
            }
            if (MessageIdSetting != null)
            {
                MessageIdSetting.Dispose();
                MessageIdSetting = null;
            }
            // Only references are dropped for the raw variables; they are not disposed here, and
            // _metadata is left as is.
            _messageBytes = null;
            _messageType = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gets HDMI video resolution information, if it is present and available.
        /// </summary>
        /// <returns>
        /// The video resolution.
        /// </returns>
        public HdmiInputVideoResolution VideoResolution => DoInvoke(() =>
        {
            // A missing metadata object or a missing field both yield NotAvailable instead of an
            // exception.
            if (_metadata.Value?[MetadataField.VideoResolution] == null)
            {
                return HdmiInputVideoResolution.NotAvailable;
            }
            // The field is known to be non-null here; casting it to the raw enum throws if it
            // holds another type.
            return InputVideoResolutionFrom((HdmiVideoResolution)_metadata.Value?[MetadataField.VideoResolution]);
        });

        /// <summary>
        /// Gets the HDMI input video refresh rate, if it is present and available.
        /// </summary>
        /// <returns>
        /// The video refresh rate.
        /// </returns>
        public HdmiInputFrameRate VideoRefreshRate => DoInvoke(() =>
        {
            if (_metadata.Value?[MetadataField.FrameRate] == null)
            {
                return HdmiInputFrameRate.NotAvailable;
            }
            // Unlike the resolution path, this does not use the null-conditional operator again;
            // it relies on the check above that found the field present.
            return InputFrameRateFrom((HdmiFrameRate)_metadata.Value[MetadataField.FrameRate]);
        });

        /// <summary>
        /// Gets HDMI video resolution from the raw API value returned from metadata.
        /// </summary>
        /// <param name="videoResolution">The raw HDMI value.</param>
        /// <returns>HDMI Audio Values</returns>
        internal static HdmiInputVideoResolution InputVideoResolutionFrom(HdmiVideoResolution videoResolution)
        {
            // One-to-one mapping from the raw resolution; a raw value that is not listed throws
            // rather than mapping to Other.
            switch (videoResolution)
            {
                case HdmiVideoResolution.Native1280x720x60Hz:
                    return HdmiInputVideoResolution.Native720P60Hz;
                case HdmiVideoResolution.Native1920x1080x60Hz:
                    return HdmiInputVideoResolution.Native1080P60Hz;
                case HdmiVideoResolution.Native3840x2160x60Hz:
                    return HdmiInputVideoResolution.Native4K60Hz;
                case HdmiVideoResolution.Native3840x2160x30Hz:
                    return HdmiInputVideoResolution.Native4K30Hz;
                case HdmiVideoResolution.NativeOtherThan4KUhd:
                    return HdmiInputVideoResolution.NativeOtherThan4KUhd;
                case HdmiVideoResolution.Other:
                    return HdmiInputVideoResolution.Other;
                case HdmiVideoResolution.NoVideo:
                    return HdmiInputVideoResolution.NoVideo;
                default:
                    throw new ArgumentOutOfRangeException(nameof(videoResolution), videoResolution, "Invalid enum value for HdmiVideoResolution");
            }
        }

        /// <summary>
        /// Gets HDMI input video refresh rate from the raw API value returned from metadata.
        /// </summary>
        /// <param name="frameRate">The raw HDMI value.</param>
        /// <returns>HDMI Frame Rate</returns>
        internal static HdmiInputFrameRate InputFrameRateFrom(HdmiFrameRate frameRate)
        {
            // Only the seven listed rates map; any other raw rate throws
            // ArgumentOutOfRangeException, which the VideoRefreshRate property passes to its
            // caller.
            switch (frameRate)
            {
                case HdmiFrameRate.Hz23:
                    return HdmiInputFrameRate.Hz23;
                case HdmiFrameRate.Hz24:
                    return HdmiInputFrameRate.Hz24;
                case HdmiFrameRate.Hz25:
                    return HdmiInputFrameRate.Hz25;
                case HdmiFrameRate.Hz29Point97:
                    return HdmiInputFrameRate.Hz29Point97;
                case HdmiFrameRate.Hz30:
                    return HdmiInputFrameRate.Hz30;
                case HdmiFrameRate.Hz50:
                    return HdmiInputFrameRate.Hz50;
                case HdmiFrameRate.Hz60:
                    return HdmiInputFrameRate.Hz60;
                default:
                    throw new ArgumentOutOfRangeException(nameof(frameRate), frameRate, "Invalid enum value for HdmiFrameRate");
            }
        }
    }
}
