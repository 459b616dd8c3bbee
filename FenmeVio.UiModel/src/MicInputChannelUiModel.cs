/*
 * Wraps a single mic input channel for binding, passing each property straight through to the
 * channel's own settings. The constructor is internal, so only code in this assembly creates these
 * wrappers.
 */
using FenmeVio.UiModel.Common;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// UI model for a single Mic Input channel.
    /// </summary>
    public class MicInputChannelUiModel : NotifiableBase
    {
        private readonly MicInputChannel _channel;

        /// <summary>
        /// Holds the channel for the model's whole lifetime. No events are subscribed and there is
        /// no disposal logic.
        /// </summary>
        internal MicInputChannelUiModel(MicInputChannel ch)
        {
            _channel = ch;
        }

        public string DisplayName => _channel.DisplayName;

        public int Channel => _channel.Channel;

        public EnumSetting<MicInputConnectorType> ConnectorSetting => _channel.ConnectorSetting;

        public BoolSetting DcCoupledSetting => _channel.DcCoupledSetting;

        public EnumSetting<MicPowerBalanced> BalPowerSetting => _channel.BalPowerSetting;

        public EnumSetting<MicPowerUnbalanced> UnbalPowerSetting => _channel.UnbalPowerSetting;

        public EnumSetting<MicCcpLevel> CcpSetting => _channel.CcpSetting;

        public DoubleSetting DcvSetting => _channel.DcvSetting;

        public BoolSetting PowerOnSetting => _channel.PowerOnSetting;
    }
}
