using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// The spectrum the FFT monitor shows of one input: its FFT length, window, how many spectra
    /// it averages (1 to 100) and whether it shows the residual below the fundamental. Whether the
    /// input is active (it has a connector in the active signal path) is running state.
    /// </summary>
    [KindTag("FFTMonitorResult")]
    public class FftMonitorResultKind : DataResultConfigKind
    {
        public const int MaxAverages = 100;

        public FftMonitorResultKind(int inputIndex = 0)
            : base(MeasurementResultType.FftSpectrumMonitor, inputIndex)
        {
            FftLength = Add(new EnumKind<FFTLength>("FftLength", FFTLength.FFT_16384));
            Averages = Add(new IntKind("Averages", 1, 1, MaxAverages));
            WindowType = Add(new EnumKind<WindowType>("WindowType", API.WindowType.Hann));
            ShowResidual = Add(new BoolKind("ShowResidual"));
            IsInputActive = AddTransient(new BoolKind("IsInputActive", inputIndex == 0));
        }

        public EnumKind<FFTLength> FftLength { get; }

        /// <summary>How many spectra are averaged.</summary>
        public IntKind Averages { get; }

        public EnumKind<WindowType> WindowType { get; }

        /// <summary>Whether the residual is shown as a ratio below the fundamental.</summary>
        public BoolKind ShowResidual { get; }

        /// <summary>Whether the input has a connector in the active signal path.</summary>
        public BoolKind IsInputActive { get; }
    }
}
