/*
 * Wraps one driver channel's configuration as setting objects built from a settings kind and a
 * signal path setup. The constructor copies the name, two input channels, amplifier gain and sense
 * resistance into wrappers. The IDriverSettings members read and write through those same
 * wrappers. SerializeReportSettings writes a chosen subset into a report section, and Dispose
 * releases the wrappers.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Core;

using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class DriverChannelSetting : MarshalByRefObject, INotifyPropertyChanged, IDisposable, IDriverSettings
    {
        public DriverChannelSetting(DriverChannelSettingsKind driverSettings, SignalPathSetupContext setup)
        {
            DriverKind = driverSettings;
            NameSetting = new StringSetting(driverSettings.Name);
            // Both channel settings get the same effective analog input count, variable lookup and
            // index mapping from the setup, so they offer the same set of inputs.
            VdrvrChannelSetting = new InputChannelSetting(driverSettings.VdrvrChannel, setup.NumEffectiveAnalogInputChannels,
                                                          setup.GetInputVars, setup.AnalogInputIndex);
            VsenseChannelSetting = new InputChannelSetting(driverSettings.VsenseChannel, setup.NumEffectiveAnalogInputChannels,
                                                           setup.GetInputVars, setup.AnalogInputIndex);
            // Gain and sense resistance share the setup's unit references.
            AmplifierGainSetting = new DoubleSetting(driverSettings.AmplifierGain, setup.UnitReferences);
            // The sense resistance is marked as a reading only when the connected hardware is an
            // TelviRix581; on any other model the flag stays false.
            SenseRSetting = new DoubleSetting(driverSettings.ExternalResistance, setup.UnitReferences)
            {
                IsReading = setup.HardwareInfo.Model == HwModel.TelviRix581
            };
        }

        public DriverChannelSettingsKind DriverKind { get; }

        public void SerializeReportSettings(ReportSection section, bool reportVdrvrChannel, bool reportVsenseChannel, bool reportAmplifierGain)
        {
            // Formats the label resource with the current driver name and passes it as both the
            // first and second arguments to AddSetting. The value is passed through the
            // variable-string expansion with true before it is added.
            void AddSettingToReport(ReportLabel reportLabel, string value)
            {
                var label = ResourceService.GetString(reportLabel, NameSetting.Value);
                section.AddSetting(label, label, OmManager.Instance.ExpandVariableString(value, true));
            }

            if (reportVdrvrChannel)
            {
                AddSettingToReport(ReportLabel.DriverChannel, VdrvrChannelSetting.Text);
            }

            if (reportVsenseChannel)
            {
                AddSettingToReport(ReportLabel.DriverSenseChannel, VsenseChannelSetting.Text);
            }

            // A resistance row is added on every call. If either channel is reported, it goes in
            // as an expanded text row. If both flags are false, the setting object itself is
            // passed under the no-annotation label, while the two channel rows are skipped.
            if (reportVdrvrChannel || reportVsenseChannel)
            {
                AddSettingToReport(ReportLabel.DriverResistance, SenseRSetting.Text);
            }
            else
            {
                section.AddSetting(ReportLabel.DriverResistanceNoAnote, SenseRSetting);
            }

            if (reportAmplifierGain)
            {
                AddSettingToReport(ReportLabel.DriverGain, AmplifierGainSetting.Text);
            }
        }

        public StringSetting NameSetting { get; }
        public InputChannelSetting VdrvrChannelSetting { get; }
        public InputChannelSetting VsenseChannelSetting { get; }
        public DoubleSetting SenseRSetting { get; }
        public DoubleSetting AmplifierGainSetting { get; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns false and raises no event when the default comparer finds the values equal.
        /// Otherwise it stores the value and raises PropertyChanged with the caller's member name.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Disposes each of the five wrappers created by the constructor.
        /// </summary>
        public void Dispose()
        {
            NameSetting?.Dispose();
            VdrvrChannelSetting?.Dispose();
            VsenseChannelSetting?.Dispose();
            SenseRSetting?.Dispose();
            AmplifierGainSetting?.Dispose();
        }

        #region IDriverSettings

        public string Name { get => NameSetting.Value; set => NameSetting.Value = value; }
        /// <summary>
        /// The channel setting holds a plain int, so the enum is cast on both read and write.
        /// </summary>
        public InputChannelIndex VdrvrChannel { get => (InputChannelIndex)VdrvrChannelSetting.Value; set => VdrvrChannelSetting.Value = (int)value; }
        public InputChannelIndex VsenseChannel { get => (InputChannelIndex)VsenseChannelSetting.Value; set => VsenseChannelSetting.Value = (int)value; }
        /// <summary>
        /// Hands out the gain setting object itself, whereas ExternalResistance exposes only the
        /// double value.
        /// </summary>
        public IDoubleSetting AmplifierGain => AmplifierGainSetting;
        public double ExternalResistance { get => SenseRSetting.Value; set => SenseRSetting.Value = value; }

        #endregion IDriverSettings
    }
}
