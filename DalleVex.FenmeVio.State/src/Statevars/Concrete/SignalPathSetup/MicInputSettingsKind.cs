using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The microphone inputs (two channels) of the Torus module: per channel its connector, the
    /// power it gives an unbalanced microphone (none, constant current at a level, or a DC
    /// voltage) and a balanced one (none or phantom), whether it is DC coupled and whether the
    /// power is on; and whether the inputs run their self test. Each channel's setting is its
    /// own element, numbered from 1, as the 5.17 upgrade writes them.
    /// </summary>
    public class MicInputSettingsKind : ContainerKind
    {
        public const int ChannelCount = 2;

        public MicInputSettingsKind()
            : base("MicInputSettings")
        {
            ConnectorType = Channels(ch => new EnumKind<MicInputConnectorType>("ConnectorType_" + ch, MicInputConnectorType.Unbalanced));
            CcpLevel = Channels(ch => new EnumKind<MicCcpLevel>("CcpLevel_" + ch, MicCcpLevel.Ccp4mA));
            BalPower = Channels(ch => new EnumKind<MicPowerBalanced>("BalPower_" + ch, MicPowerBalanced.None));
            UnbalPower = Channels(ch => new EnumKind<MicPowerUnbalanced>("UnbalPower_" + ch, MicPowerUnbalanced.None));
            Dcv = Channels(ch => new DoubleKind("Dcv_" + ch, Unit.VoltDc, 0.1, null, 0));
            DcCoupled = Channels(ch => new BoolKind("DcCoupled_" + ch, true));
            MicPower = Channels(ch => new BoolKind("MicPower_" + ch));
            TestMode = Add(new BoolKind("TestMode"));
        }

        /// <summary>Each channel's connector, by channel index (0 = Ch1).</summary>
        public EnumKind<MicInputConnectorType>[] ConnectorType { get; }

        /// <summary>The constant current an unbalanced microphone gets.</summary>
        public EnumKind<MicCcpLevel>[] CcpLevel { get; }

        public EnumKind<MicPowerBalanced>[] BalPower { get; }

        public EnumKind<MicPowerUnbalanced>[] UnbalPower { get; }

        /// <summary>The DC voltage an unbalanced microphone gets.</summary>
        public DoubleKind[] Dcv { get; }

        public BoolKind[] DcCoupled { get; }

        /// <summary>Whether the channel's microphone power is on.</summary>
        public BoolKind[] MicPower { get; }

        /// <summary>Whether the inputs run their self test.</summary>
        public BoolKind TestMode { get; }

        private T[] Channels<T>(System.Func<int, T> make)
            where T : Kind
        {
            return Enumerable.Range(1, ChannelCount).Select(ch => Add(make(ch))).ToArray();
        }
    }
}
