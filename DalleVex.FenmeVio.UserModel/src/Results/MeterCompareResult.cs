/*
 * Adds two user-editable parameters to a meter result: an enum that picks the comparison reference
 * and a double that holds the value to compare to. Both start from the config passed to the
 * constructor. Each is registered under its label for the user interface and the report, and is
 * hidden while the result is inactive. The interface properties read and write through these
 * settings, and Dispose releases them before the base result.
 */
using DalleVex.FenmeVio.Reports;
using DalleVex.Om.Services;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.Services;
using System;
using DalleVex.FenmeVio.UserModelServices;


namespace DalleVex.FenmeVio.UserModel.Results
{
    using System;


    using DalleVex.API;
    using DalleVex.Core;
    using DalleVex.Core.Services;
    using DalleVex.Om.Common;
    using DalleVex.Om.Services;
    using DalleVex.Om.SbServices;
    using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
    using DalleVex.FenmeVio.UserModelServices;

    [SbClient(true)]
    internal class MeterCompareResult : MeterResult, ICompareMeterResult
    {
        #region Constructor

        public MeterCompareResult(ResultParameters resultParameters, MeterCompareKind config, ICustomKind_ReadOnly<ReferencedValues> refValuesVar)
            : base(resultParameters, config)
        {
            // ReferenceSetting
            this.ReferenceSetting = new EnumSetting<CompareMeterReference>(config.Reference);
            // The display flags are OR-ed, so this one registration lists the reference choice in
            // both the user interface and the report.
            this.AddParameter(MeterCompareKind.ReferenceLabel, this.ReferenceSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);

            // ValueSetting
            this.ValueSetting = new DoubleSetting(config.CompareTo, refValuesVar);
            this.AddParameter(MeterCompareKind.ValueLabel, this.ValueSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);
        }

        #endregion

        #region Override

        /// <summary>
        /// Only the two compare settings are forced hidden while inactive; any other setting,
        /// including those the base registered, falls through to the base rule.
        /// </summary>
        public override bool GetInvisibleWhenInactive(ISetting setting)
        {
            if ((setting == this.ReferenceSetting) ||
                (setting == this.ValueSetting))
            {
                return true;
            }
            return base.GetInvisibleWhenInactive(setting);
        }

        #endregion Override

        #region Settings

        #region ReferenceSetting

        public EnumSetting<CompareMeterReference> ReferenceSetting { get; private set; }

        #endregion ReferenceSetting

        #region ValueSetting

        public DoubleSetting ValueSetting { get; private set; }

        #endregion ValueSetting

        #endregion Settings

        #region ICompareMeterResult Methods

        protected override void Dispose(bool disposing)
        {
            // The null-conditional calls and the nulled fields let a second Dispose call skip
            // settings that were already released instead of throwing.
            this.ReferenceSetting?.Dispose();
            this.ReferenceSetting = null;

            this.ValueSetting?.Dispose();
            this.ValueSetting = null;

            base.Dispose(disposing);
        }

        public IDoubleSetting Value { get { return this.ValueSetting; } }

        #endregion ICompareMeterResult Methods

        #region ICompareMeterResult Properties

        /// <summary>
        /// Reads and writes go straight to ReferenceSetting.Value, so setting this property changes
        /// the registered parameter itself.
        /// </summary>
        public CompareMeterReference ReferenceType
        {
            get { return this.ReferenceSetting.Value; }
            set { this.ReferenceSetting.Value = value; }
        }

        /// <summary>
        /// This is an alias of Value, and both return the same ValueSetting instance.
        /// </summary>
        public IDoubleSetting ComparisonValue { get { return this.Value; } }

        #endregion ICompareMeterResult Properties

    }
}
