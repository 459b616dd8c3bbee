using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The HDMI input of the signal path setup: the CEC address the analyzer takes, whether it
    /// forwards CEC, which EDID it presents to the source (its own, the aux output monitor's or
    /// a custom one) and the ARC input's physical layer.
    /// </summary>
    public class HdmiInputKind : ContainerKind, IHdmiCecTransmitter
    {
        /// <summary>The EDID the analyzer presents as an HDMI sink by default; a custom EDID starts as a copy of it.</summary>
        public static readonly byte[] DefaultTelviRixEDID = EdidBuilder.Build("TelviRix", 8);

        public HdmiInputKind(string name = "HdmiInput")
            : base(name)
        {
            LogicalAddr = Add(new EnumKind<CecDeviceType>("LogicalAddr", CecDeviceType.DeviceTypeTv));
            DisableCecForwarding = Add(new BoolKind("DisableCecForwarding"));
            SinkEdidType = Add(new EnumKind<HdmiSinkEdidType>("SinkEdidType", HdmiSinkEdidType.Default));
            CustomEdid = Add(new CustomKind<byte[]>("CustomEdid", (byte[])DefaultTelviRixEDID.Clone()));
            ArcInputPhysicalLayerModeKind = Add(new EnumKind<ArcPhysicalLayerMode>("ArcInputPhysicalLayerMode", ArcPhysicalLayerMode.CommonMode));
        }

        public EnumKind<CecDeviceType> LogicalAddr { get; }

        public BoolKind DisableCecForwarding { get; }

        public EnumKind<HdmiSinkEdidType> SinkEdidType { get; }

        /// <summary>The EDID presented when <see cref="SinkEdidType"/> is Custom.</summary>
        public CustomKind<byte[]> CustomEdid { get; }

        public EnumKind<ArcPhysicalLayerMode> ArcInputPhysicalLayerModeKind { get; }

        /// <summary>Sends a CEC command as the audio return channel's receiver (the analyzer as audio system) unless another role is named.</summary>
        public CecSendResult SendCecCommand(CecMessageSendFrom? sendFrom, byte? follower, byte? opcode, byte[] operands, bool validExceptions = true)
        {
            return HdmiCecTransmitter.Send(CecMessageSendFrom.ArcRx, sendFrom, follower, opcode, operands, validExceptions);
        }
    }
}
