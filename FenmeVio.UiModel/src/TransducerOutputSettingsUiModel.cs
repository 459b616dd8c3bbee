/*
 * Exposes the signal path setup's transducer output settings for binding: the constructor keeps
 * the setup's settings object, and each property reads its setting from that object on every
 * access.
 */
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Bindable view of the transducer interface output: its two power amplifiers, load resistance
    /// and output ranges.
    /// </summary>
    public class TransducerOutputSettingsUiModel : ConnectorUiModel
    {
        private readonly TransducerOutputSettings _settings;

        public TransducerOutputSettingsUiModel(SignalPathSetupMeasurement setup, ISignalPathSetupEditor editor)
        {
            // Read once, so if the setup later replaces its TransducerOutputSetting object, this
            // view model still shows the old one.
            _settings = setup.TransducerOutputSetting;
        }

        public BoolSetting PowerAmpASetting => _settings.PowerAmpA;

        public BoolSetting PowerAmpBSetting => _settings.PowerAmpB;

        public DoubleSetting OutputResistanceSetting => _settings.OutputResistance;

        public AnalogOutputRanges RangeSettings => _settings.AnalogRangeSettings;

        public double Gain => _settings.Gain;
    }
}
