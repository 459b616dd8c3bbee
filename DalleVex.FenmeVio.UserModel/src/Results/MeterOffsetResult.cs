/*
 * Adds offset and gain parameters to a meter result. Each is a double setting seeded from the
 * config's parameter block, and both share the refValuesVar passed in. Both are registered for the
 * user interface and the report and are hidden while the result is inactive. OffsetType depends on
 * whether the offset setting is active, and Offset uses it to return either the offset or the gain
 * setting, so that one flag decides which setting callers get.
 */
using DalleVex.FenmeVio.Reports;
using DalleVex.Om.Services;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.Services;
using DalleVex.FenmeVio.UserModelServices;


namespace DalleVex.FenmeVio.UserModel.Results
{


    using DalleVex.API;
    using DalleVex.Core;
    using DalleVex.Core.Services;
    using DalleVex.Om.Common;
    using DalleVex.Om.Services;
    using DalleVex.Om.SbServices;
    using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
    using DalleVex.FenmeVio.UserModelServices;

    [SbClient(true)]
    internal class MeterOffsetResult : MeterResult, IOffsetMeterResult
    {
        #region Constructor

        public MeterOffsetResult(ResultParameters resultParameters, MeterOffsetKind config, ICustomKind_ReadOnly<ReferencedValues> refValuesVar)
            : base(resultParameters, config)
        {

            // OffsetSetting
            this.OffsetSetting = new DoubleSetting(config.Params.Offset, refValuesVar);
            this.AddParameter(MeterOffsetKind.OffsetLabel, this.OffsetSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);

            // GainSetting
            this.GainSetting = new DoubleSetting(config.Params.Gain, refValuesVar);
            this.AddParameter(MeterOffsetKind.GainLabel, this.GainSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);
        }

        #endregion

        #region Settings

        #region OffsetSetting

        public DoubleSetting OffsetSetting { get; private set; }

        #endregion OffsetSetting

        #region GainSetting

        public DoubleSetting GainSetting { get; private set; }

        #endregion GainSetting

        #endregion Settings

        #region Override

        /// <summary>
        /// Used to set whether a parameter is hidden when a result is inactive
        /// </summary>
        public override bool GetInvisibleWhenInactive(ISetting setting)
        {
            // Only these two settings are forced hidden when inactive; any other setting uses the
            // base rule.
            if ((setting == this.OffsetSetting) ||
                (setting == this.GainSetting))
            {
                return true;
            }
            return base.GetInvisibleWhenInactive(setting);
        }

        protected override void Dispose(bool disposing)
        {
            // Each field is nulled after disposal, so the result keeps no reference to a released
            // setting.
            this.OffsetSetting.Dispose();
            this.OffsetSetting = null;

            this.GainSetting.Dispose();
            this.GainSetting = null;

            base.Dispose(disposing);
        }

        #endregion Override

        #region IOffsetMeterResult Methods

        public IDoubleSetting Offset
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    // For example, with OffsetSetting inactive, OffsetType is GainAsReference, so
                    // this returns GainSetting even though the property is named Offset.
                    return (this.OffsetType == OffsetResultType.OffsetAsReference ? this.OffsetSetting : this.GainSetting);
                });
            }
        }

        public OffsetResultType OffsetType
        {
            // The gain setting's Active flag is never read here; only the offset setting's state
            // picks the reference type.
            get { return InvokeServices.DoInvoke(() => this.OffsetSetting.Active ? OffsetResultType.OffsetAsReference : OffsetResultType.GainAsReference); }
        }
        #endregion  IOffsetMeterResult Methods
    }
}
