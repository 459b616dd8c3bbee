using System.Linq;
using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>
        /// The settings of the bench function that runs on this setup (the bench mode's running
        /// function): the FFT's, the stepped sweep's, the recorder's, a chirp's or the transfer
        /// function's; null while none runs, or for a setup outside the bench mode.
        /// </summary>
        private ContainerKind BenchRunSettings
        {
            get
            {
                switch (FindAncestor<BenchModeKind>()?.RunningFunction.Value)
                {
                    case BenchTestFunction.FrequencyResponse:
                        return SignalAnalyzerSettings;
                    case BenchTestFunction.SteppedSweep:
                        return SteppedSweepSettings;
                    case BenchTestFunction.Recorder:
                        return TimeSweepSettings;
                    case BenchTestFunction.ContinuousSweep:
                        return ContinuousSweepSettings;
                    case BenchTestFunction.AcousticResponse:
                        return AcousticResponseSettings;
                    case BenchTestFunction.TransferFunction:
                        return TransferFunctionSettings;
                    default:
                        return null;
                }
            }
        }

        /// <summary>While a bench function runs, a run works out the results of its settings (its display's), not the setup's own meters.</summary>
        protected override ResultsListKind RunResults
        {
            get { return BenchRunSettings?.Children.OfType<ResultsListKind>().Single() ?? base.RunResults; }
        }

        /// <summary>While a bench function runs, a run reads its FFT, sweep, chirp or transfer function settings from the function's settings.</summary>
        protected override Kind RunSettings
        {
            get { return BenchRunSettings ?? base.RunSettings; }
        }

        /// <summary>While the bench stepped sweep runs, it regulates the generator level at each step where its settings say so.</summary>
        protected override RegulationSettingsKind StepRegulation
        {
            get { return RunSettings is SteppedSweepSettingsKind sweep && sweep.RegulateEachStep.Value ? sweep.RegulationSettings : base.StepRegulation; }
        }
    }
}
