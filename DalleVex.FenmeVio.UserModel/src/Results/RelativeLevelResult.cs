/*
 * Exposes four settings for a relative-level graph: data mode, reference frequency, and minimum
 * and maximum limits. Each setting is built from the result kind's config and registered through
 * AddParameter under a report label, for both the user interface and reports.
 * GetInvisibleWhenInactive hides the three frequency settings when they are inactive and leaves
 * the data mode to the base rule. Dispose releases all four settings before the base class.
 */
#region Using directives

using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

#endregion

namespace DalleVex.FenmeVio.UserModel.Results
{
    using Reports = DalleVex.FenmeVio.Reports;

    internal class RelativeLevelResult : AppendedGraphResult, IRelativeLevelXYGraph
    {
        /// <summary>
        /// Created in the constructor and set to null in Dispose, so using any of them after
        /// disposal throws NullReferenceException.
        /// </summary>
        private DoubleSetting _relativeLevelFrequency;
        private DoubleSetting _minLimitSetting;
        private DoubleSetting _maxLimitSetting;
        private EnumSetting<RelativeDataMode> _dataModeSetting;

        public RelativeLevelResult(ResultParameters resultParameters, 
            RelativeLevelResultKind config)
            : base(resultParameters, config)
        {
            _dataModeSetting = new EnumSetting<RelativeDataMode>(
                config.DataMode, null);
            AddParameter(Reports.ReportLabel.Label341, _dataModeSetting,
                ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);

            // Setup reads the active setup each time it is called, so these settings bind to the
            // unit references of whichever setup is active while this result is being built.
            _relativeLevelFrequency = new DoubleSetting(
                config.RelativeLevelFrequency, resultParameters.Setup.UnitReferences,
                null);
            AddParameter(Reports.ReportLabel.Label193, _relativeLevelFrequency,
                ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);

            _minLimitSetting = new DoubleSetting(
                config.MinLimit, resultParameters.Setup.UnitReferences, null);
            AddParameter(Reports.ReportLabel.Label197, _minLimitSetting,
                ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);

            _maxLimitSetting = new DoubleSetting(
                config.MaxLimit, resultParameters.Setup.UnitReferences, null);
            AddParameter(Reports.ReportLabel.Label198, _maxLimitSetting,
                ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);
        }

        public override bool GetInvisibleWhenInactive(ISetting setting)
        {
            // Reference comparison against the stored instances: only these three objects match,
            // and the data mode setting or any other setting falls through to the base class.
            if (setting == _relativeLevelFrequency || setting == _minLimitSetting
                || setting == _maxLimitSetting)
            {
                return true;
            }

            return base.GetInvisibleWhenInactive(setting);
        }

        #region IRelativeLevelXYGraph implementation

        /// <summary>
        /// Returns the setting object itself, so callers can read or change it live, whereas
        /// DataMode exposes only the enum value.
        /// </summary>
        public IDoubleSetting ReferenceFrequency
        {
            get
            {
                return _relativeLevelFrequency;
            }
        }

        public RelativeDataMode DataMode
        {
            get
            {
                return _dataModeSetting.Value;
            }
            set
            {
                _dataModeSetting.Value = value;
            }
        }

        public IDoubleSetting MinLimitFrequency
        {
            get
            {
                return _minLimitSetting;
            }
        }

        public IDoubleSetting MaxLimitFrequency
        {
            get
            {
                return _maxLimitSetting;
            }
        }

        #endregion

        /// <summary>
        /// Each setting is disposed and cleared before base.Dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _relativeLevelFrequency.Dispose();
            _relativeLevelFrequency = null;

            _dataModeSetting.Dispose();
            _dataModeSetting = null;

            _minLimitSetting.Dispose();
            _minLimitSetting = null;

            _maxLimitSetting.Dispose();
            _maxLimitSetting = null;

            base.Dispose(disposing);
        }
    }
}
