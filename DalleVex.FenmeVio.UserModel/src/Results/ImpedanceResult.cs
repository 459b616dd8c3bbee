/*
 * Extends the appended-graph result with one enum setting that selects which Thiele-Small data
 * type is plotted. The setting is built from config.Display and registered as a UI and report
 * parameter under the graph-show label. It is exposed through Display, then disposed and nulled
 * before base disposal.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using ReportLabel = DalleVex.FenmeVio.Reports.ReportLabel;

namespace DalleVex.FenmeVio.UserModel.Results
{
    class ImpedanceResult : AppendedGraphResult, IImpedanceXYGraph, IXYGraphWithLimits, IXYGraphSettings, IXYGraphExport, IXYGraphDataImport
    {
        internal EnumSetting<ThieleSmallPlottedDataType> DisplaySetting { get; private set; }

        public ImpedanceResult(ResultParameters resultParameters, ImpedanceResultKind config)
            : base(resultParameters, config)
        {
            DisplaySetting = new EnumSetting<ThieleSmallPlottedDataType>(config.Display, null);
            AddParameter(ReportLabel.GRAPH_SHOW, DisplaySetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);
        }

        public ThieleSmallPlottedDataType Display
        {
            get { return DisplaySetting.Value; }
            set { DisplaySetting.Value = value; }
        }

        protected override void Dispose(bool disposing)
        {
            // The null check makes a repeated Dispose skip the setting teardown.
            if (DisplaySetting != null)
            {
                DisplaySetting.Dispose();
                DisplaySetting = null;
            }
            base.Dispose(disposing);
        }
    }
}
