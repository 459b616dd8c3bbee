/*
 * Applies either an offset or a gain to an appended graph. Both settings come from the config's
 * Params and are registered as UI and report parameters. Both are hidden when inactive. The choice
 * between them depends only on whether the offset setting is active: OffsetType is Dbu when it is
 * and Gain otherwise, and Offset returns the matching setting.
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
    [TelvirixPublicMethodOwner("Service.ExportPerChReportDataInterfaces", "DalleVex.FenmeVio.UserModel.Results.OffsetResult")]
    [TelvirixPublicInterface(typeof(IOffsetXYResult))]
    internal class OffsetResult : AppendedGraphResult, IOffsetXYResult
    {
        public OffsetResult(ResultParameters resultParameters, OffsetResultKind config, ICustomKind_ReadOnly<ReferencedValues> refValuesVar) : base(resultParameters, config)
        {
            OffsetSetting = new DoubleSetting(config.Params.Offset, refValuesVar);
            AddParameter(ReportLabel.OffsetSettingOffset, OffsetSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);

            GainSetting = new DoubleSetting(config.Params.Gain, refValuesVar);
            AddParameter(ReportLabel.OffsetSettingGain, GainSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);
        }

        public override bool GetInvisibleWhenInactive(ISetting setting)
        {
            if (setting == OffsetSetting || setting == GainSetting)
                return true;

            return base.GetInvisibleWhenInactive(setting);
        }

        [TelvirixPublicProperty(148, InspectableByUserInterface = true, PublicInspectable = true)]
        public DoubleSetting GainSetting { get; private set; }

        [TelvirixPublicProperty(149, InspectableByUserInterface = true, PublicInspectable = true)]
        public DoubleSetting OffsetSetting { get; private set; }

        protected override void Dispose(bool disposing)
        {
            OffsetSetting.Dispose();
            OffsetSetting = null;

            GainSetting.Dispose();
            GainSetting = null;

            base.Dispose(disposing);
        }

        /// <summary>
        /// Offset returns GainSetting whenever OffsetType is Gain, that is, whenever the offset
        /// setting is inactive.
        /// </summary>
        [TelvirixPublicProperty(150)]
        public IDoubleSetting Offset => InvokeServices.DoInvoke(() => OffsetType == OffsetResultType.Dbu ? OffsetSetting : GainSetting);

        [TelvirixPublicProperty(309)]
        public OffsetResultType OffsetType => InvokeServices.DoInvoke(() => OffsetSetting.Active ? OffsetResultType.Dbu : OffsetResultType.Gain);
    }
}
