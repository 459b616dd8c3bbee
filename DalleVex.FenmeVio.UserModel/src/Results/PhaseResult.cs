/*
 * Shows phase on an appended graph, together with a delay frequency range. The config's phase mode
 * and its minimum and maximum delay frequencies are wrapped in settings and registered as UI and
 * report parameters. The mode is exposed as a value and the two frequencies as setting objects.
 * The frequency settings are built with the setup's unit references and are hidden when inactive.
 * Dispose releases all three settings before the base.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Results
{
    [TelvirixPublicType]
    [TelvirixPublicInterface(typeof(IPhaseXYGraph))]
    [TelvirixPublicMethodOwner("Service.ExportPerChReportDataInterfaces", "DalleVex.FenmeVio.UserModel.Results.PhaseResult")]
    internal class PhaseResult : AppendedGraphResult, IPhaseXYGraph
    {
        /// <summary>
        /// Private fields rather than properties; outside code reaches them only through Mode,
        /// DelayMinFrequency and DelayMaxFrequency.
        /// </summary>
        EnumSetting<PhaseMode> _phaseModeSetting;
        DoubleSetting _delayMinFreqSetting;
        DoubleSetting _delayMaxFreqSetting;

        public PhaseResult(ResultParameters resultParameters, PhaseResultKind config)
            : base(resultParameters, config)
        {
            _phaseModeSetting = new EnumSetting<PhaseMode>(config.Mode, null);
            AddParameter(ReportLabel.PhaseAngle, _phaseModeSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);

            // The two frequency settings are built with the setup's unit references, while the
            // mode setting gets none.
            _delayMinFreqSetting = new DoubleSetting(config.DelayMinFreq, resultParameters.Setup.UnitReferences);
            AddParameter(ReportLabel.DelayMinFreq, _delayMinFreqSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);

            _delayMaxFreqSetting = new DoubleSetting(config.DelayMaxFreq, resultParameters.Setup.UnitReferences);
            AddParameter(ReportLabel.DelayMaxFreq, _delayMaxFreqSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);
        }

        public override bool GetInvisibleWhenInactive(ISetting setting)
        {
            // Both delay bounds are hidden when inactive; the phase mode setting falls back to the
            // base rule.
            if (setting == _delayMinFreqSetting || setting == _delayMaxFreqSetting)
                return true;

            return base.GetInvisibleWhenInactive(setting);
        }

        [TelvirixPublicProperty(134)]
        public PhaseMode Mode
        {
            get
            {
                return _phaseModeSetting.Value;
            }

            set
            {
                _phaseModeSetting.Value = value;
            }
        }

        [TelvirixPublicProperty(135)]
        public IDoubleSetting DelayMinFrequency
        {
            get
            {
                return _delayMinFreqSetting;
            }
        }

        [TelvirixPublicProperty(136)]
        public IDoubleSetting DelayMaxFrequency
        {
            get
            {
                return _delayMaxFreqSetting;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Each setting is disposed and then set to null before the base disposes, so the
            // properties cannot be used afterwards.
            _phaseModeSetting.Dispose();
            _phaseModeSetting = null;
            _delayMinFreqSetting.Dispose();
            _delayMinFreqSetting = null;
            _delayMaxFreqSetting.Dispose();
            _delayMaxFreqSetting = null;
            
            base.Dispose(disposing);
        }
    }
}
