/*
 * Wraps the reference and sync state of a signal path setup (output rate, custom rate, sync-out
 * level and polarity, reference input, its frequency and the termination) in seven setting
 * objects, each registered for the report under its own label, plus a nested jitter settings
 * object that is not registered. The IClockSyncSettings members forward reads and writes to those
 * settings' Value or return the setting objects themselves. Which reference inputs are accepted
 * depends on the hardware info captured at construction. The jitter settings are written to the
 * report and disposed separately from the registered settings.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Om.PpcLib;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
   public class ClockSyncSettings : UserModelSettingsContainer, IClockSyncSettings
    {
        #region Properties

        public EnumSetting<SyncOutPolarityMode> SyncOutPolaritySetting { get; private set; }
        public EnumSetting<TimebaseReferenceType> RefInputSetting { get; private set; }
        public DoubleSetting RefInputFrequencySetting { get; private set; }
        public EnumSetting<DarsInputTermination> TerminationSetting { get; private set; }
        public EnumSetting<RefSyncOutputRate> OutputRateSetting { get; private set; }
        public DoubleSetting CustomRateSetting { get; private set; }
        
        public JitterSettings JitterSettings { get; private set; }
        /// <summary>
        /// Not public-settable; SyncOutLevelSetting and SyncOutLevel both return this same
        /// instance, typed as DoubleSetting and IDoubleSetting.
        /// </summary>
        private DoubleSetting _syncOutLevelSetting;
        /// <summary>
        /// Hardware info from the setup, read only by filterRefInput to decide which reference
        /// input types the hardware allows.
        /// </summary>
        private readonly HwInfo _hwInfo;

        #endregion

        #region Construction and Destruction
        internal ClockSyncSettings(SignalPathSetupContext setup)
        {
            var refSyncsettings = setup.RefSyncSettings;

            OutputRateSetting = new EnumSetting<RefSyncOutputRate>(refSyncsettings.OutputRateType);
            AddSettingToReport(ReportLabel.ClockSyncSettings_OutputRate, OutputRateSetting);

            CustomRateSetting = new DoubleSetting(refSyncsettings.CustomRate, setup.UnitReferences) { IsSampleRate = true };
            AddSettingToReport(ReportLabel.ClockSyncSettings_CustomRate, CustomRateSetting);

            _syncOutLevelSetting = new DoubleSetting(refSyncsettings.SyncOutLevel, setup.UnitReferences);
            AddSettingToReport(ReportLabel.ClockSyncSettings_SyncOutLevel, _syncOutLevelSetting);

            SyncOutPolaritySetting = new EnumSetting<SyncOutPolarityMode>(refSyncsettings.SyncOutPolarity);
            AddSettingToReport(ReportLabel.ClockSyncSettings_SyncOutPolarity, SyncOutPolaritySetting);

            // Assigned before RefInputSetting is built because filterRefInput, handed to that
            // setting, dereferences _hwInfo. Moving this line down would leave the filter reading
            // null if it runs during construction.
            _hwInfo = setup.HardwareInfo;

            RefInputSetting = new EnumSetting<TimebaseReferenceType>(refSyncsettings.RefInput, filterRefInput);
            AddSettingToReport(ReportLabel.ClockSyncSettings_RefInput, RefInputSetting);

            RefInputFrequencySetting = new DoubleSetting(refSyncsettings.RefInFrequency, setup.UnitReferences);
            AddSettingToReport(ReportLabel.ClockSyncSettings_RefInFrequency, RefInputFrequencySetting);

            TerminationSetting = new EnumSetting<DarsInputTermination>(refSyncsettings.AesTermination);
            AddSettingToReport(ReportLabel.ClockSyncSettings_AesTermination, TerminationSetting);

            // Not passed to AddSettingToReport; SerializeReportSettings writes it explicitly after
            // the base settings.
            JitterSettings = new JitterSettings(setup.JitterSettings, setup.UnitReferences);
        }

        #region Event Handlers

        /// <summary>
        /// Generator is always accepted, ExternalSync only when the hardware supports external
        /// sync, AESReference only when it supports DARS, and any other value is rejected. For
        /// example, with SupportsExtSync true and SupportsDars false, Generator and ExternalSync
        /// pass and AESReference does not.
        /// </summary>
        private bool filterRefInput(TimebaseReferenceType referenceType)
        {
            switch (referenceType)
            {
                case TimebaseReferenceType.Generator:
                    return true;
                case TimebaseReferenceType.ExternalSync:
                    return _hwInfo.SupportsExtSync;
                case TimebaseReferenceType.AESReference:
                    return _hwInfo.SupportsDars;
                default:
                    return false;
            }
        }
        #endregion

        #endregion
        protected override string ReportSectionHeader => UserModelResources.Header_Sync;
        public override string ToString()
        {
            return "ClockSyncSettings";
        }

        #region Implementation of IClockSyncSettings

        public RefSyncOutputRate OutputRateType
        {
            get { return OutputRateSetting.Value; }
            set { OutputRateSetting.Value = value; }
        }

        public double CustomOutputRate
        {
            get { return CustomRateSetting.Value; }
            set { CustomRateSetting.Value = value; }
        }

        public SyncOutPolarityMode SyncOutPolarity
        {
            get { return SyncOutPolaritySetting.Value; }
            set { SyncOutPolaritySetting.Value = value; }
        }

        public DoubleSetting SyncOutLevelSetting { get { return _syncOutLevelSetting; } }

        public IDoubleSetting SyncOutLevel => _syncOutLevelSetting;

        public TimebaseReferenceType TimebaseReference
        {
            get { return RefInputSetting.Value; }
            set { RefInputSetting.Value = value; }
        }

        /// <summary>
        /// Returns the frequency setting object itself, unlike TimebaseReference, which exposes
        /// only the enum value.
        /// </summary>
        public IDoubleSetting ExternalReferenceRate => RefInputFrequencySetting;

        public DarsInputTermination DarsTermination
        {
            get { return TerminationSetting.Value; }
            set { TerminationSetting.Value = value; }
        }

        public IJitterGeneratorSettings JitterGenerator
        {
            get { return JitterSettings; }
        }

        #endregion

        #region Overrides of UserModelSettingsContainer

        /// <summary>
        /// Checks jitter support through the OmManager singleton's hardware info, not the _hwInfo
        /// captured at construction. When jitter is unsupported, nothing is written to the section,
        /// including the settings the base class would serialize. Otherwise the base settings come
        /// first, then the jitter settings.
        /// </summary>
        internal override void SerializeReportSettings(ReportSection section)
        {
            var omManager = State.Facade.OmManager.Instance;
            if (!omManager.HardwareInfo.SupportsJitter)
                return;

            base.SerializeReportSettings(section);

            JitterSettings.SerializeReportSettings(section);
        }

        #endregion

        #region Disposable

        /// <summary>
        /// Only when disposing is true, disposes every owned setting, JitterSettings included, and
        /// nulls each reference.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                SyncOutPolaritySetting.Dispose();
                SyncOutPolaritySetting = null;

                _syncOutLevelSetting.Dispose();
                _syncOutLevelSetting = null;
                
                RefInputSetting.Dispose();
                RefInputSetting = null;

                RefInputFrequencySetting.Dispose();
                RefInputFrequencySetting = null;

                TerminationSetting.Dispose();
                TerminationSetting = null;

                OutputRateSetting.Dispose();
                OutputRateSetting = null;

                CustomRateSetting.Dispose();
                CustomRateSetting = null;

                JitterSettings.Dispose();
                JitterSettings = null;
            }
        }

        #endregion
    }
}
