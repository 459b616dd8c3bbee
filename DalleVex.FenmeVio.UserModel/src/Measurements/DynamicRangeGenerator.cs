/*
 * Extends BatchSplitSineWithArbGenerator with a level-ratio setting. The constructor wraps the
 * context generator's LevelRatio with the unit references, lists it in the report under
 * LEVEL_RATIO, and assigns the same object to ControlParams, so the report, ControlParams and the
 * LevelRatio property share one instance.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModelServices;
using ReportLabel = DalleVex.FenmeVio.Reports.ReportLabel;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class DynamicRangeGenerator : BatchSplitSineWithArbGenerator, IDynamicRangeGenerator
    {
        private DoubleSetting _levelRatioSetting;

        internal DynamicRangeGenerator(DynamicRangeContext context) : base(context.SetupContext, context.Generator)
        {
            _levelRatioSetting =
                new DoubleSetting(context.Generator.LevelRatio, context.UnitReferences);
            AddSettingToReport(ReportLabel.LEVEL_RATIO, _levelRatioSetting);
            ControlParams.LevelRatio = _levelRatioSetting;
        }

        public IDoubleSetting LevelRatio => _levelRatioSetting;

        protected override void Dispose(bool disposing)
        {
            // The setting is released before base disposal and then nulled, so LevelRatio returns
            // null afterwards.
            _levelRatioSetting.Dispose();
            _levelRatioSetting = null;
            base.Dispose(disposing);
        }
    }
}
