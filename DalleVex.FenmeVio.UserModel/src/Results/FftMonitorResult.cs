using System;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// The spectrum the FFT monitor shows of one input, with its FFT length, window, number of
    /// averages and residual display, all kept in the result kind. Resetting the averages is
    /// handed to the monitor that owns the spectra, by this result's input index.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "Call dispose in base class.")]
    public class FftMonitorResult : MonitorResultBase
    {
        private readonly Action<int> _resetAveraging;
        private readonly FftMonitorResultKind _config;

        internal FftMonitorResult(FftMonitorResultKind config, Action<int> resetAveraging, ResultParameters resultParameters)
            : base(resultParameters, config)
        {
            _config = config;
            _resetAveraging = resetAveraging;
            FftLengthSetting = new EnumSetting<FFTLength>(config.FftLength);
            AveragesSetting = new IntSetting(config.Averages);
            WindowTypeSetting = new EnumSetting<WindowType>(config.WindowType);
            ShowResidualSetting = new BoolSetting(config.ShowResidual);
            AddParameter(ReportLabel.FFT_LENGTHSAMPLES, FftLengthSetting);
            AddParameter(ReportLabel.Averages, AveragesSetting);
            AddParameter(ReportLabel.WindowType, WindowTypeSetting);
            AddParameter(ReportLabel.ShowResidual, ShowResidualSetting);
            _config.ShowResidual.ValueChanged += OnShowResidualValueChanged;
        }

        public EnumSetting<FFTLength> FftLengthSetting { get; private set; }

        public IntSetting AveragesSetting { get; private set; }

        public EnumSetting<WindowType> WindowTypeSetting { get; private set; }

        public BoolSetting ShowResidualSetting { get; private set; }

        public FFTLength FftLength
        {
            get => FftLengthSetting.Value;
            set => FftLengthSetting.Value = value;
        }

        /// <summary>
        /// The longest FFT, in samples, that the monitor's FFT length menu offers: the longest
        /// length of <see cref="FFTLength"/> (the lengths beyond it name no sample count).
        /// </summary>
        public int MaxFftLength => Enum.GetValues(typeof(FFTLength)).Cast<FFTLength>().Max(length => length.LengthInSamples());

        /// <summary>The number of spectra averaged (1 to 100).</summary>
        public int Averages
        {
            get => AveragesSetting.Value;
            set => AveragesSetting.Value = value;
        }

        public WindowType WindowType
        {
            get => WindowTypeSetting.Value;
            set => WindowTypeSetting.Value = value;
        }

        /// <summary>Whether the residual is shown as a ratio below the fundamental.</summary>
        public bool ShowResidual
        {
            get => ShowResidualSetting.Value;
            set => ShowResidualSetting.Value = value;
        }

        /// <summary>Raised whenever the residual display is switched, from here or in the state.</summary>
        public event EventHandler ShowResidualChanged;

        private void OnShowResidualValueChanged(object sender, EventArgs e)
        {
            ShowResidualChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Drops the average shown so far; the next spectra are averaged from the first.</summary>
        public void ResetAverages()
        {
            _resetAveraging(InputIndex);
        }

        /// <summary>
        /// The settings are disposed once; a second call finds them null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (FftLengthSetting != null)
            {
                _config.ShowResidual.ValueChanged -= OnShowResidualValueChanged;
                FftLengthSetting.Dispose();
                AveragesSetting.Dispose();
                WindowTypeSetting.Dispose();
                ShowResidualSetting.Dispose();
            }
            FftLengthSetting = null;
            AveragesSetting = null;
            WindowTypeSetting = null;
            ShowResidualSetting = null;
            base.Dispose(disposing);
        }
    }
}
