using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>A rub and buzz graph of a chirp (crest factor, peak ratio): the high-pass factor its residual is read above, shown in reports.</summary>
    internal class RubAndBuzzResult : AppendedGraphResult, IRubAndBuzzGraph
    {
        private IntSetting _hpFactorSetting;

        internal RubAndBuzzResult(ResultParameters resultParameters, RubAndBuzzResultKind config) : base(resultParameters, config)
        {
            _hpFactorSetting = new IntSetting(config.HpFactor);
            AddParameter(ReportLabel.SoneTracHPFilter, _hpFactorSetting);
        }

        public int HPFactor
        {
            get { return _hpFactorSetting.Value; }
            set { _hpFactorSetting.Value = value; }
        }

        /// <summary>Obsolete in the API (callers cannot compile a call): the graph is no longer split off, it is itself.</summary>
        IGraph IRubAndBuzzGraph.Split()
        {
            return this;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _hpFactorSetting?.Dispose();
            _hpFactorSetting = null;
        }
    }
}
