/*
 * Holds the per-file MOS graph result for PESQ averaging and adds an analysis-region setting,
 * taken from the result kind, that is shown in both the user interface and the report.
 */
using DalleVex.API;

using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.UserModel.Measurements {

	internal class PesqAverageXYResult : AppendedGraphResult, IPesqAverageXYGraph {

		internal EnumSetting<PesqAnalysisRegion> AnalysisSetting { get; private set; }

		public PesqAverageXYResult(ResultParameters resultParameters, PesqAverageResultKind config)
			: base(resultParameters, config) {
			// The region starts from the kind's AnalysisRegion, and AnalysisRegion reads and
			// writes it.
			this.AnalysisSetting = new EnumSetting<PesqAnalysisRegion>(config.AnalysisRegion, null);
			AddParameter(ReportLabel.RegionAnalyzed, this.AnalysisSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);
		}

		protected override void Dispose(bool disposing) {
			this.AnalysisSetting.Dispose();
			this.AnalysisSetting = null;
			// The region setting is released before the base result.
			base.Dispose(disposing);
		}

		public PesqAnalysisRegion AnalysisRegion {
			get { return this.AnalysisSetting.Value; }
			set { this.AnalysisSetting.Value = value; }
		}

	}
}
