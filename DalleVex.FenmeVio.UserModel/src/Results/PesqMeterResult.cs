/*
 * A PESQ meter result that adds a choice of analysis region. The config's AnalysisRegion is
 * wrapped in an enum setting, registered as a UI and report parameter, and read or written through
 * AnalysisRegion. Dispose releases that setting before the base result.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel.Results
{
    [TelvirixPublicType]
    [TelvirixPublicInterface(typeof(IPesqMeterGraph))]
    [TelvirixPublicMethodOwner("Service.ExportPerChReportDataInterfaces", "DalleVex.FenmeVio.UserModel.Results.PesqMeterResult")]
    internal class PesqMeterResult : MeterResult, IPesqMeterGraph
    {
        [TelvirixPublicProperty]
        internal EnumSetting<PesqAnalysisRegion> AnalysisSetting { get; set; }

        public PesqMeterResult(ResultParameters resultParameters, PesqMeterKind config) : base(resultParameters, config)
        {
            // No support check is passed for the region, unlike the statistics function's setting.
            AnalysisSetting = new EnumSetting<PesqAnalysisRegion>(config.AnalysisRegion, null);
            AddParameter(ReportLabel.PesqAnalysisFreqRange, AnalysisSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);
        }

        protected override void Dispose(bool disposing)
        {
            AnalysisSetting.Dispose();
            AnalysisSetting = null;
            base.Dispose(disposing);
        }

        [TelvirixPublicProperty(143)]
        public PesqAnalysisRegion AnalysisRegion
        {
            get
            {
                return AnalysisSetting.Value;
            }
            set
            {
                AnalysisSetting.Value = value;
            }
        }
    }
}
