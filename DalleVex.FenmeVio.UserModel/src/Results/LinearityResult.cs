/*
 * Linearity graph that adds four settings on top of the appended graph: a relative data mode, a
 * relative level, and a min and a max limit. Each setting is built from the value stored in the
 * kind and registered with AddParameter for both the UI and reports. The settings are then exposed
 * through the interface properties, and Dispose releases all four before the base is disposed.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.UserModel.Results
{
    using Reports = DalleVex.FenmeVio.Reports;

    /// <summary>
    /// Linearity graph of a level sweep with a data mode, the level the gain is taken relative to
    /// and a min/max limit pair, each registered as a parameter shown in both the UI and reports.
    /// </summary>
    internal class LinearityResult : AppendedGraphResult, ILinearityXYGraph
    {
        private EnumSetting<RelativeDataMode> _dataModeSetting;
        private DoubleSetting _relativeLevel;
        private DoubleSetting _minLimitSetting;
        private DoubleSetting _maxLimitSetting;

        public LinearityResult(ResultParameters resultParameters, LinearityResultKind config)
            : base(resultParameters, config)
        {
            // The level and limit settings take the setup's unit references, so their values carry
            // units. The mode setting is built without them.
            _dataModeSetting = new EnumSetting<RelativeDataMode>(config.DataMode, null);
            AddParameter(Reports.ReportLabel.Label341, _dataModeSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);
            _relativeLevel = new DoubleSetting(config.RelativeLevel, resultParameters.Setup.UnitReferences, null);
            AddParameter(Reports.ReportLabel.Label193, _relativeLevel, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);
            _minLimitSetting = new DoubleSetting(config.MinLimit, resultParameters.Setup.UnitReferences, null);
            AddParameter(Reports.ReportLabel.Label197, _minLimitSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);
            _maxLimitSetting = new DoubleSetting(config.MaxLimit, resultParameters.Setup.UnitReferences, null);
            AddParameter(Reports.ReportLabel.Label198, _maxLimitSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);
        }

        /// <summary>
        /// Returns the setting object itself, so a change made through IDoubleSetting reaches the
        /// parameter registered in the constructor.
        /// </summary>
        public IDoubleSetting RelativeLevel => _relativeLevel;

        public RelativeDataMode DataMode
        {
            // Reads and writes go to the Value of the same setting object that was registered as a
            // UI and report parameter.
            get { return _dataModeSetting.Value; }
            set { _dataModeSetting.Value = value; }
        }

        public IDoubleSetting MinLimit => _minLimitSetting;

        public IDoubleSetting MaxLimit => _maxLimitSetting;

        protected override void Dispose(bool disposing)
        {
            // The settings are disposed whatever the value of disposing, then set to null, so the
            // properties return null after disposal. base.Dispose runs last, after the settings
            // registered on it have been released.
            _dataModeSetting.Dispose();
            _dataModeSetting = null;
            _relativeLevel.Dispose();
            _relativeLevel = null;
            _minLimitSetting.Dispose();
            _minLimitSetting = null;
            _maxLimitSetting.Dispose();
            _maxLimitSetting = null;
            base.Dispose(disposing);
        }
    }
}
