/*
 * Presents the digital input settings of a signal path setup for one connector kind. The
 * constructor picks the termination setting and its resource label by connector, and decides once
 * whether an ADIO level reading should be shown. For balanced and unbalanced connectors it also
 * listens to the setup's AdioLevelReadingChanged event and turns it into a property change for
 * AdioLevelReading; Dispose removes that handler. The remaining settings pass through from the
 * setup's shared DigitalInSettings.
 */
using System;
using FenmeVio.UiModel.Properties;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModelServices;

namespace FenmeVio.UiModel
{
    public class DigitalInputSettingsUiModel : ConnectorUiModel
    {
        private readonly SignalPathSetupMeasurement _setup;
        private readonly BoolSetting _termsetting;

        private readonly DigitalInputSettings _digitalInputSettings;

        public DigitalInputSettingsUiModel(SignalPathSetupMeasurement setup,
            DigitalConnectorType connector)
        {
            _digitalInputSettings = setup.DigitalInSettings;
            _setup = setup;
            // Optical sets neither termination nor label, so TerminationSetting and
            // TerminationName stay null and no event handler is attached. Any other enum value
            // outside the three cases throws.
            switch (connector)
            {
                case DigitalConnectorType.Balanced:
                    _termsetting = _digitalInputSettings.DigitalBalInputTermSetting;
                    TerminationName = Resources.Termination110_Ohm;
                    _setup.AdioLevelReadingChanged += SetupOnAdioLevelReadingChanged;
                    // The reading is shown only on an ADIO context outside bench mode. The handler
                    // above is attached in either case.
                    if (_setup.ContextRecord.IsADIO == false || _setup.IsBenchMode)
                    {
                        break;
                    }
                    AdioLevelReadingActive = true;
                    break;
                case DigitalConnectorType.Unbalanced:
                    _termsetting = _digitalInputSettings.DigitalUnbalInputTermSetting;
                    TerminationName = Resources.Termination75_Ohm;
                    if (_setup.ContextRecord.IsADIO && !_setup.IsBenchMode)
                    {
                        AdioLevelReadingActive = true;
                    }
                    _setup.AdioLevelReadingChanged += SetupOnAdioLevelReadingChanged;
                    break;
                case DigitalConnectorType.Optical:
                    break;

                default:
                    throw new ArgumentOutOfRangeException("connector", connector, null);
            }
        }

        public IBoolSetting TerminationSetting
        {
            get { return _termsetting; }
        }

        public IIntSetting BitDepthSetting
        {
            get { return _digitalInputSettings.DigitalInputBitDepthSetting; }
        }

        public IEnumSetting<InputFrequencyScalingType> ScaleFreqSetting
        {
            get { return _digitalInputSettings.InputFrequencyScalingTypeSetting; }
        }

        public IDoubleSetting FixedRateSetting
        {
            get { return _digitalInputSettings.FixedInputSampleRateSetting; }
        }

        public IEnumSetting<MeasureJitterInputSignal> MeasureJitterSetting
        {
            get { return _digitalInputSettings.MeasureJitterSetting; }
        }

        public string AdioLevelReading => _setup.AdioLevelReading;

        /// <summary>
        /// Fixed at construction: later changes to the context or to bench mode do not update it.
        /// </summary>
        public bool AdioLevelReadingActive { get; }
        public string TerminationName { get; }

        private void SetupOnAdioLevelReadingChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged("AdioLevelReading");
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // For an optical connector no handler was ever attached, and removing an unattached
            // delegate does nothing.
            if (_setup != null && disposing)
            {
                _setup.AdioLevelReadingChanged -= SetupOnAdioLevelReadingChanged;
            }
        }
    }
}
