using System;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// The settings of one channel of the microphone inputs: its connector, the power it gives an
    /// unbalanced microphone (constant current at a level, or a DC voltage) and a balanced one,
    /// whether it is DC coupled and whether the power is on.
    /// </summary>
    public class MicInputChannel : IDisposable
    {
        internal MicInputChannel(int channel, MicInputSettingsKind settings, ICustomKind_ReadOnly<ReferencedValues> unitReferences)
        {
            Channel = channel;
            ConnectorSetting = new EnumSetting<MicInputConnectorType>(settings.ConnectorType[channel]);
            CcpSetting = new EnumSetting<MicCcpLevel>(settings.CcpLevel[channel]);
            BalPowerSetting = new EnumSetting<MicPowerBalanced>(settings.BalPower[channel]);
            UnbalPowerSetting = new EnumSetting<MicPowerUnbalanced>(settings.UnbalPower[channel]);
            DcvSetting = new DoubleSetting(settings.Dcv[channel], unitReferences);
            DcCoupledSetting = new BoolSetting(settings.DcCoupled[channel]);
            PowerOnSetting = new BoolSetting(settings.MicPower[channel]);
        }

        /// <summary>The channel's index (0 = Ch1).</summary>
        public int Channel { get; }

        /// <summary>The channel's name as reports show it (Ch1, Ch2).</summary>
        public string DisplayName => string.Format(UserModelResources.ChannelFormat, Channel + 1);

        public EnumSetting<MicInputConnectorType> ConnectorSetting { get; private set; }

        public EnumSetting<MicCcpLevel> CcpSetting { get; private set; }

        public EnumSetting<MicPowerBalanced> BalPowerSetting { get; private set; }

        public EnumSetting<MicPowerUnbalanced> UnbalPowerSetting { get; private set; }

        public DoubleSetting DcvSetting { get; private set; }

        public BoolSetting DcCoupledSetting { get; private set; }

        public BoolSetting PowerOnSetting { get; private set; }

        public void Dispose()
        {
            ConnectorSetting?.Dispose();
            CcpSetting?.Dispose();
            BalPowerSetting?.Dispose();
            UnbalPowerSetting?.Dispose();
            DcvSetting?.Dispose();
            DcCoupledSetting?.Dispose();
            PowerOnSetting?.Dispose();
            ConnectorSetting = null;
            CcpSetting = null;
            BalPowerSetting = null;
            UnbalPowerSetting = null;
            DcvSetting = null;
            DcCoupledSetting = null;
            PowerOnSetting = null;
        }
    }
}
