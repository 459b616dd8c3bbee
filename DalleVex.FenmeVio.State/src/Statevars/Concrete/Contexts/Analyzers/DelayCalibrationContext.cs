using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a delay calibration with a pulse stimulus.</summary>
    [MeasurementContext(MeasurementType.DelayCalibration)]
    public class DelayCalibrationContext : MeasurementContextKind<DelayCalibrationGeneratorKind, BasicMeasurementSettingsKind>
    {
        public DelayCalibrationContext()
            : base(new DelayCalibrationGeneratorKind(), new BasicMeasurementSettingsKind())
        {
            OutputSampleRate = Add(new DoubleKind("OutputSampleRate", Unit.Hertz, 48000, null, 0));
            InputRateTracksOutput = Add(new BoolKind("InputRateTracksOutput", true));
            ScopeFriendlyWaveform = Add(new BoolKind("ScopeFriendlyWaveform"));
        }

        /// <summary>The output rate the calibration runs at.</summary>
        public DoubleKind OutputSampleRate { get; }

        /// <summary>Whether the input runs at the output's rate.</summary>
        public BoolKind InputRateTracksOutput { get; }

        /// <summary>The pulse: one sample of peak 1, then silence to a run's length.</summary>
        protected override double[] DelayStimulus
        {
            get
            {
                var pulse = new double[RunSampleCount];
                pulse[0] = 1;
                return pulse;
            }
        }

        /// <summary>Whether the stimulus is shaped to be seen on an oscilloscope.</summary>
        public BoolKind ScopeFriendlyWaveform { get; }
    }
}
