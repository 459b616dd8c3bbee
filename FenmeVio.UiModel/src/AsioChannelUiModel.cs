/*
 * Wraps one mapped ASIO channel so a view can bind to its scaling factor. Every property reads or
 * writes straight through to the channel's scaling-factor setting, so nothing is cached here and
 * changes land on the shared channel object at once.
 */
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using FenmeVio.UiModel.Common;

namespace FenmeVio.UiModel
{
    public class AsioChannelUiModel : NotifiableBase
    {
        private AsioMappedChannel _channel;

        public AsioChannelUiModel(AsioMappedChannel channel)
        {
            _channel = channel;
        }

        public IDoubleSetting ScalingFactorSetting => _channel.ScalingFactorSetting;

        public string Text
        {
            get { return _channel.ScalingFactorSetting.Text; }
            set { _channel.ScalingFactorSetting.Text = value; }
        }

        public string[] Values => _channel.ScalingFactorSetting.Values;

        public bool Active => _channel.ScalingFactorSetting.Active;

        public string Unit
        {
            get { return _channel.ScalingFactorSetting.UnitText; }
            set { _channel.ScalingFactorSetting.UnitText = value; }
        }

        public double Value
        {
            get { return _channel.ScalingFactorSetting.Value; }
            set { _channel.ScalingFactorSetting.Value = value; }
        }

        public override string ToString()
        {
            return _channel.Name;
        }

        /// <summary>
        /// Dispose only clears the channel reference. It detaches no events, because this class
        /// subscribes to none.
        /// </summary>
        public void Dispose()
        {
            _channel = null;
        }
    }
}
