/*
 * Presents the trigger part of a signal path setup as four typed settings, each wrapping state
 * taken from the setup context's trigger settings. The constructor builds each wrapper and
 * registers it with the base container's report serializer. The output source setting is tied to
 * IncludeAudioSineGen, which reads the setup's current output domain. Nothing is reported on
 * hardware without jitter support, and Dispose releases the four wrappers.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel
{
    public class TriggerSettings : UserModelSettingsContainer, IExternalTriggerSettings
    {
        private EnumSetting<TriggerSource> _outputTriggerSource;
        private DoubleSetting _outputTriggerLogicLevel;
        private DoubleSetting _inputTriggerLogicThrshLevel;
        private EnumSetting<TriggerEdge> _inputTriggerEdge;

        private readonly TriggerSettingsKind _triggerSettings;
        private readonly SignalPathSetupContext _setup;

        internal TriggerSettings(SignalPathSetupContext setup)
        {
            _setup = setup;
            _triggerSettings = setup.TriggerSettings;

            // The setting receives IncludeAudioSineGen as a callback over TriggerSource values, so
            // its answer for Generator can change as the output domain changes.
            _outputTriggerSource = new EnumSetting<TriggerSource>(_triggerSettings.OutputTriggerSource, IncludeAudioSineGen);
            AddSettingToReport(ReportLabel.OutputTriggerSource, _outputTriggerSource);

            _outputTriggerLogicLevel = new DoubleSetting(_triggerSettings.OutputTriggerLevel, setup.UnitReferences);
            AddSettingToReport(ReportLabel.OutputTriggerLevel, _outputTriggerLogicLevel);

            _inputTriggerLogicThrshLevel = new DoubleSetting(_triggerSettings.InputTriggerThrshLevel, setup.UnitReferences);
            AddSettingToReport(ReportLabel.InputTriggerLevel, _inputTriggerLogicThrshLevel);

            _inputTriggerEdge = new EnumSetting<TriggerEdge>(_triggerSettings.OutputTriggerEdge);
            AddSettingToReport(ReportLabel.InputTriggerEdge, _inputTriggerEdge);
        }

        protected override string ReportSectionHeader => Properties.UserModelResources.Header_Trigger;
        public override string ToString()
        {
            return "TriggerSettings";
        }

        public EnumSetting<TriggerSource> OutputTriggerSourceSetting => _outputTriggerSource;
        public TriggerSource OutputTriggerSource { get => _outputTriggerSource.Value; set => _outputTriggerSource.Value = value; }

        public IDoubleSetting OutputTriggerLogicLevel => _outputTriggerLogicLevel;

        /// <summary>
        /// Marked as an error, so any compiled use fails; it forwards to InputTriggerThreshold and
        /// yields the same object.
        /// </summary>
        [Obsolete("This property is obsolete. Use InputTriggerThreshold instead", true)]
        public IDoubleSetting InputTriggerLogicLevel => InputTriggerThreshold;
        public IDoubleSetting InputTriggerThreshold => _inputTriggerLogicThrshLevel;

        public EnumSetting<TriggerEdge> InputTriggerEdgeSetting => _inputTriggerEdge;
        public TriggerEdge InputTriggerEdge { get => _inputTriggerEdge.Value; set => _inputTriggerEdge.Value = value; }

        /// <summary>
        /// Any source other than Generator yields true whatever the domain; Generator yields true
        /// only when the domain is neither Off nor Digital. For example, Generator with Digital
        /// gives false, and Generator with any other domain value gives true.
        /// </summary>
        private bool IncludeAudioSineGen(TriggerSource source)
        {
            return source != TriggerSource.Generator || (_setup.OutputDomain.Value != OutputDomain.Off && _setup.OutputDomain.Value != OutputDomain.Digital);
        }

        /// <summary>
        /// Without jitter support nothing is written, not even the header row the base method would
        /// add.
        /// </summary>
        internal override void SerializeReportSettings(ReportSection section)
        {
            if (OmManager.Instance.HardwareInfo.SupportsJitter)
                base.SerializeReportSettings(section);
        }

        /// <summary>
        /// The disposing flag is not consulted; each field is nulled after disposal, so afterwards
        /// the setting properties return null and the value properties throw.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _outputTriggerLogicLevel.Dispose();
            _outputTriggerLogicLevel = null;

            _outputTriggerSource.Dispose();
            _outputTriggerSource = null;

            _inputTriggerEdge.Dispose();
            _inputTriggerEdge = null;

            _inputTriggerLogicThrshLevel.Dispose();
            _inputTriggerLogicThrshLevel = null;
        }
    }
}
