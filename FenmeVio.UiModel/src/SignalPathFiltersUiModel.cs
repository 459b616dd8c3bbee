/*
 * Presents the filter and equalization settings of one signal path input: it passes the input's
 * filter settings through, derives an EQ status text and visibility, and supplies a system
 * bandwidth warning for analog inputs. UpdateEq recomputes the EQ state at construction, on every
 * connector type change and on any EQ change. The warning text is produced by Warning and handed
 * to a WarningProvider that observes the bandwidth-warning value. Dispose unhooks the input events
 * and drops the references.
 */
using System;
using System.Windows;
using System.Windows.Input;
using FenmeVio.UiModel.Commands;
using FenmeVio.UiModel.Common;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace FenmeVio.UiModel
{
    public class SignalPathFiltersUiModel : DisposableNotifiableBase
    {
        private IIntKind_ReadOnly _analogSystemBandwidthWarning;
        private BasicCommand _editEqCommand;
        private string _eqStatus;
        private Visibility _eqVisibility;
        private SignalPathSetupInputSettings _inputSettings;
        
        internal SignalPathFiltersUiModel(SignalPathSetupInputSettings inputSettings, IIntKind_ReadOnly analogSystemBandwidthWarning,
            IEqEditor eqEditor)
        {
            _inputSettings = inputSettings;
            _analogSystemBandwidthWarning = analogSystemBandwidthWarning;
            // The lambda captures the parameters, not the fields, so it still targets the same
            // input after Dispose clears _inputSettings.
            _editEqCommand = new BasicCommand(() => eqEditor.ShowInputEq(inputSettings.InputIndex));

            _inputSettings.Connector.TypeChanged += OnInputConnectorChanged;
            _inputSettings.InputEqSettings.AnyEqChanged += OnAnyEqChanges;

            // Called before any binding so EqStatus and EqVisibility start from the current
            // settings rather than null and the default Visible.
            UpdateEq();

            // The provider gets GetWarning as a delegate and so reads the current Warning text
            // whenever it asks.
            BandwidthWarningProvider = new WarningProvider(GetWarning,5000);
            BandwidthWarningProvider.Observe(_analogSystemBandwidthWarning);
        }

        public WarningProvider BandwidthWarningProvider { get; private set; }

        private string GetWarning()
        {
            return Warning;
        }

        public string Warning => InvokeServices.DoInvoke(() =>
        {
            // Warns only for analog inputs whose bandwidth-warning value is odd: a value of 3
            // gives 3 % 2 = 1 and warns, 4 gives 0 and does not; a negative odd value such as -1
            // also gives a non-zero remainder and warns.
            return _inputSettings.IsAnalog && _analogSystemBandwidthWarning.Value % 2 != 0
                ? ResourceService.ToResourceString(ResourceString.Str_WarningSystemBandwidth)
                : string.Empty;
        });

        public EnumSetting<HighpassFilterMode> HighpassFilterSetting => _inputSettings.HighpassFilterSetting;
        public DoubleSetting HighpassFilterFreq => _inputSettings.HighpassFilterFreq;
        public EnumSetting<LowpassFilterModeAnalog> LowpassFilterAnalogSetting => _inputSettings.LowpassFilterAnalogSetting;
        public DoubleSetting LowpassFilterFreqAnalog => _inputSettings.LowpassFilterFreqAnalog;
        public EnumSetting<LowpassFilterModeDigital> LowpassFilterDigitalSetting => _inputSettings.LowpassFilterDigitalSetting;
        public DoubleSetting LowpassFilterFreqDigital => _inputSettings.LowpassFilterFreqDigital;
        public EnumSetting<AdcBandwidth> AdcBandwidthSetting => _inputSettings.AdcBandwidthSetting;
        public EnumSetting<SignalPathWeightingFilterType> SignalPathWeightingSetting => _inputSettings.SignalPathWeightingSetting;
        /// <summary>
        /// Configured connector type; re-raised from OnInputConnectorChanged.
        /// </summary>
        public InputConnectorType InputConnectorType => _inputSettings.Connector.Type;

        public string EqStatus
        {
            get { return _eqStatus; }
            set { SetValue(ref _eqStatus, value, "EqStatus"); }
        }

        public Visibility EqVisibility
        {
            get { return _eqVisibility; }
            set { SetValue(ref _eqVisibility, value, "EqVisibility"); }
        }

        public ICommand EditEqCommand
        {
            get { return _editEqCommand; }
        }


        private void OnAnyEqChanges(object sender, EventArgs e)
        {
            UpdateEq();
        }

        private void OnInputConnectorChanged(object sender, EventArgs e)
        {
            // EQ visibility depends on the connector type, so it is recomputed before
            // InputConnectorType is raised.
            UpdateEq();
            RaisePropertyChanged("InputConnectorType");
        }

        public void UpdateEq()
        {
            bool isEqUsed = false;

            // The loop stops at the first channel with an EQ in use; with zero input channels the
            // status stays at no equalization.
            for (int i = 0; i < _inputSettings.InputChannelCount && !isEqUsed; i++)
            {
                string eq = _inputSettings.InputEqSettings[i].Eq;
                // A channel counts as using EQ when its name is non-empty and differs, ignoring
                // case under the current culture, from the localized no-equalization string.
                isEqUsed |= (!string.IsNullOrEmpty(eq) &&
                 string.Compare(ResourceService.GetString(ResourceString.Str_NoEqualization), eq, StringComparison.CurrentCultureIgnoreCase) != 0);
            }

            // Visibility comes only from the connector type, independent of whether any channel
            // uses EQ.
            EqVisibility = InputConnectorExts.AllowEq(_inputSettings.Connector.Type)
                ? Visibility.Visible
                : Visibility.Collapsed;

            EqStatus = isEqUsed
                ? ResourceService.GetString(ResourceString.Str_Custom)
                : ResourceService.GetString(ResourceString.Str_NoEqualization);
        }

        protected override void Dispose(bool isDisposing)
        {
            base.Dispose(isDisposing);
            _editEqCommand.Dispose();

            BandwidthWarningProvider?.Dispose();
            BandwidthWarningProvider = null;

            // Unhooking reads _inputSettings, so it has to run before the field is cleared.
            _inputSettings.Connector.TypeChanged -= OnInputConnectorChanged;
            _inputSettings.InputEqSettings.AnyEqChanged -= OnAnyEqChanges;

            _inputSettings = null;
            _analogSystemBandwidthWarning = null;
            _editEqCommand?.Dispose();
            _editEqCommand = null;
        }
    }
}
