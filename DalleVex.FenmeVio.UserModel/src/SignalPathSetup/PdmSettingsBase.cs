/*
 * Abstract base shared by the signal-path settings classes: it wraps clock direction, data edge,
 * decimated rate, logic level, Vdd, voltage limit and power state variables in setting objects and
 * registers each with a report serializer. Subclasses supply LabelPrefix, register their own
 * settings through AddSettingToReport, and extend SerializeReportSettings, which ends by writing
 * every registered setting. Disposal follows the usual pattern: public Dispose calls the virtual
 * Dispose(bool) once, and overrides release their settings before calling this one.
 */
using System;
using DalleVex.API;
using DalleVex.Om.Common;
using DalleVex.Common;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Core;
using DalleVex.FenmeVio.UserModel.Properties;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    public abstract class PdmSettingsBase : MarshalByRefObject, IDisposable
    {
        #region Fields
        private DoubleSetting _decimatedRateSetting;
        /// <summary>
        /// Collects every setting registered through AddSettingToReport and writes them out in
        /// SerializeReportSettings.
        /// </summary>
        private ReportSettingsSerializer _reportSerializer = new ReportSettingsSerializer();

        public EnumSetting<ClockDirection> BitClkDirSetting { get; private set; }
        public EnumSetting<PdmDataEdge> DataEdgeSetting { get; private set; }
        protected DoubleSetting LogicLevelSetting { get; private set; }
        protected DoubleSetting _vddLevel { get; private set; }
        public BoolSetting VLimitOnSetting { get; private set; }
        public BoolSetting PowerOnSetting { get; private set; }

        #endregion

        /// <summary>
        /// Clock direction, data edge and decimated rate come from the passed settings kind and get
        /// prefixed field names; logic level, Vdd, limit and power come from the setup context.
        /// </summary>
        protected PdmSettingsBase(PdmSettingsKind settings, SignalPathSetupContext setup, bool isOutput)
        {
            BitClkDirSetting = new EnumSetting<ClockDirection>(settings.BitClkDir, null);
            AddSettingToReport(ReportLabel.BitClkDir, BitClkDirSetting, false, null, LabelPrefix + ReportLabel.BitClkDir.ToString());

            DataEdgeSetting = new EnumSetting<PdmDataEdge>(settings.DataOn, null);
            AddSettingToReport(ReportLabel.DataOn, DataEdgeSetting, false, null, LabelPrefix + ReportLabel.DataOn.ToString());

            var refs = setup.UnitReferences;

            // Flagged as a sample rate; the output report adds the measured rate under this label
            // when the setting is inactive.
            _decimatedRateSetting = new DoubleSetting(settings.DecimatedRate, refs, null) { IsSampleRate = true };
            AddSettingToReport(ReportLabel.DecimatedRate, _decimatedRateSetting, false, null, LabelPrefix + ReportLabel.DecimatedRate.ToString());

            LogicLevelSetting = new DoubleSetting(setup.PdmLogicLevel, refs, null) { Precision = 3 };
            AddSettingToReport(ReportLabel.LogicLevel, LogicLevelSetting);

            _vddLevel = new DoubleSetting(setup.PdmDcVoltage, refs, null) { Precision = 3 };
            AddSettingToReport(ReportLabel.Vdd, _vddLevel);

            VLimitOnSetting = new BoolSetting(setup.PdmVoltageLimitOn, ResourceService.ToResourceString(ResourceString.TxLimitVddExcludeMute), ResourceService.ToResourceString(ResourceString.TxLimitVddIncludeMute));
            AddSettingToReport(ReportLabel.VddLimitOn, VLimitOnSetting);

            PowerOnSetting = new BoolSetting(setup.PdmPowerOn, UserModelResources.On, UserModelResources.Off);
            AddSettingToReport(ReportLabel.VDDExtOn, PowerOnSetting);
        }

        /// <summary>
        /// Read from this constructor before any subclass constructor body runs, so an override
        /// must return a value that needs no subclass fields.
        /// </summary>
        protected abstract string LabelPrefix { get; }

        public virtual void SerializeReportSettings(ReportSection section)
        {
            _reportSerializer.SerializeReportSettings(section);
        }

        /// <summary>
        /// customLabel and customField are passed through unchanged; this class sets only
        /// customField, to LabelPrefix plus the label name.
        /// </summary>
        protected void AddSettingToReport(ReportLabel label, ISetting setting, bool alwaysOnReport = false, string customLabel = null, string customField = null)
        {
            _reportSerializer.AddSetting(label, setting, alwaysOnReport, customLabel, customField);
        }

        #region IPdmSettings Members

        public ClockDirection BitClkDir { get { return BitClkDirSetting.Value; } set { BitClkDirSetting.Value = value; } }

        public PdmDataEdge DataEdge { get { return DataEdgeSetting.Value; } set { DataEdgeSetting.Value = value; } }

        public IDoubleSetting LogicLevel { get { return LogicLevelSetting; } }

        public IDoubleSetting VddLevel { get { return _vddLevel; } }

        public IDoubleSetting DecimatedRate { get { return _decimatedRateSetting; } }

        public Boolean LimitLogicLevel { get { return VLimitOnSetting.Value; } set { VLimitOnSetting.Value = value; } }

        public Boolean VddOn { get { return PowerOnSetting.Value; } set { PowerOnSetting.Value = value; } }

        #endregion

        #region IDisposable Members

        bool disposed = false;

        /// <summary>
        /// Runs Dispose(true) only on the first call; later calls do nothing.
        /// </summary>
        public void Dispose()
        {
            if (!disposed)
            {
                Dispose(true);
            }
            disposed = true;
        }

        /// <summary>
        /// Disposes and clears every wrapper and the report serializer; subclasses override it to
        /// release their own settings and then call this.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            BitClkDirSetting.Dispose();
            BitClkDirSetting = null;
            DataEdgeSetting.Dispose();
            DataEdgeSetting = null;
            _decimatedRateSetting.Dispose();
            _decimatedRateSetting = null;
            LogicLevelSetting.Dispose();
            LogicLevelSetting = null;
            _vddLevel.Dispose();
            _vddLevel = null;
            VLimitOnSetting.Dispose();
            VLimitOnSetting = null;
            PowerOnSetting.Dispose();
            PowerOnSetting = null;

            _reportSerializer.Dispose();
            _reportSerializer = null;
        }

        #endregion
    }
}
