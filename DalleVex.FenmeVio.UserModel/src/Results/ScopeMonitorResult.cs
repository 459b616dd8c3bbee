using System.Diagnostics.CodeAnalysis;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// The waveform the scope monitor shows of one input. How many cycles it shows and how it
    /// shows the residual stand in the result kind and are offered on the result's settings panel;
    /// interpolation is the graph result's own setting.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "Call dispose in base class.")]
    public class ScopeMonitorResult : MonitorResultBase
    {
        internal ScopeMonitorResult(ScopeMonitorResultKind config, ResultParameters resultParameters)
            : base(resultParameters, config)
        {
            CyclesSetting = new IntSetting(config.Cycles);
            ResidualSetting = new EnumSetting<ResidualDisplay>(config.ResidualDisplay);
            AddParameter(ReportLabel.Cycles, CyclesSetting);
            AddParameter(ReportLabel.ResidualDisplay, ResidualSetting);
        }

        /// <summary>The number of signal cycles the waveform shows.</summary>
        public IntSetting CyclesSetting { get; private set; }

        /// <summary>How the residual left after the fundamental is shown.</summary>
        public EnumSetting<ResidualDisplay> ResidualSetting { get; private set; }

        public int Cycles
        {
            get => CyclesSetting.Value;
            set => CyclesSetting.Value = value;
        }

        public ResidualDisplay Residual
        {
            get => ResidualSetting.Value;
            set => ResidualSetting.Value = value;
        }

        /// <summary>
        /// The settings are disposed once; a second call finds them null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            CyclesSetting?.Dispose();
            CyclesSetting = null;
            ResidualSetting?.Dispose();
            ResidualSetting = null;
            base.Dispose(disposing);
        }
    }
}
