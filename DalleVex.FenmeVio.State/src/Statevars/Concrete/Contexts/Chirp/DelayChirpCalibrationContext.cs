using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a delay calibration with a chirp stimulus.</summary>
    [MeasurementContext(MeasurementType.DelayChirpCalibration)]
    public class DelayChirpCalibrationContext : MeasurementContextKind<ChirpBaseSettingsKind>
    {
        public DelayChirpCalibrationContext()
            : base(new ChirpBaseSettingsKind())
        {
            OutputSampleRate = Add(new DoubleKind("OutputSampleRate", Unit.Hertz, 48000, null, 0));
            InputRateTracksOutput = Add(new BoolKind("InputRateTracksOutput", true));
        }

        /// <summary>The output rate the calibration runs at.</summary>
        public DoubleKind OutputSampleRate { get; }

        /// <summary>Whether the input runs at the output's rate.</summary>
        public BoolKind InputRateTracksOutput { get; }
    }
}
