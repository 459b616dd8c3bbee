/*
 * Gives the bits analysis setting of a BitsResult its own control: a radio group with no separate
 * label. Every other setting falls through to the base rules when the base AddControls walks the
 * report parameters.
 */
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.API;

namespace DalleVex.FenmeVio.UiModel
{
    internal class BitsResultUiModel : ResultControlsUiModel
    {
        public BitsResultUiModel(BitsResult result)
            : base(result)
        {
        }

        /// <summary>
        /// The cast holds because the only constructor takes a BitsResult.
        /// </summary>
        BitsResult Result => (BitsResult) base.Result;

        #region Control Creation
        protected override ResultControlType GetControlType(ISetting setting)
        {
            if (setting == Result.BitsAnalysisSetting)
                return ResultControlType.RadioGroup;
            return base.GetControlType(setting);
        }

        protected override bool AddLabelForSetting(ISetting setting)
        {
            if (setting == Result.BitsAnalysisSetting)
                return false;
            return base.AddLabelForSetting(setting);
        }
        #endregion

    }
}
