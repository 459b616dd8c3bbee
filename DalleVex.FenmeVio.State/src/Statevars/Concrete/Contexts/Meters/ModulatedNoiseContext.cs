using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a modulated noise measurement.</summary>
    [MeasurementContext(MeasurementType.ModulatedNoise)]
    public class ModulatedNoiseContext : MeasurementContextKind<SquareGeneratorKind, ModulatedNoiseSettingsKind>
    {
        public ModulatedNoiseContext()
            : base(new SquareGeneratorKind(), new ModulatedNoiseSettingsKind())
        {
        }

        /// <summary>
        /// The modulated noise ratio: of the noise (the signal without its tone and the tone's
        /// harmonics) above the measurement's high-pass filter to the signal's level.
        /// </summary>
        protected override Data ComputeOwnResult(ResultKindBase result, OmDataChannelCollection input, OmDataChannelCollectionList held, int index)
        {
            if (!result.ResultType.Equals(MeasurementResultType.ModulatedNoiseRatioMeter))
                return base.ComputeOwnResult(result, input, held, index);
            double[] ratios = ReadingSignals(input, result).Select(signal =>
            {
                double level = signal.Level;
                signal.HighpassFrequency = Math.Max(signal.HighpassFrequency, Settings.HighpassFilter.Value);
                return signal.NoiseLevel / level;
            }).ToArray();
            return new OmMeterDataChannelCollection(input.ChannelNames, ReadingUnit(result), ratios, input.EndTime);
        }
    }
}
