/*
 * Sets up the digital error rate context with a generator limited to bit test patterns, and counts
 * errors over the settings' duration.
 */
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a digital error rate measurement; its generator plays a bit test pattern.</summary>
    [MeasurementContext(MeasurementType.DigitalErrorRate)]
    public class DigitalErrorRateContext : MeasurementContextKind<SquareGeneratorKind, DigitalErrorRateSettingsKind>
    {
        /// <summary>
        /// Only the four listed pattern types are offered, with BittestRandom as the default.
        /// </summary>
        public DigitalErrorRateContext()
            : base(new SquareGeneratorKind("Generator", new[] { SquarewaveGeneratorType.BittestRandom, SquarewaveGeneratorType.WalkingOnes, SquarewaveGeneratorType.WalkingZeros, SquarewaveGeneratorType.ConstantValue }, SquarewaveGeneratorType.BittestRandom), new DigitalErrorRateSettingsKind())
        {
        }

        /// <summary>The errors counted over the measurement's duration (<see cref="MeasurementContextKind.ErrorReadings"/>).</summary>
        protected override Data ComputeOwnResult(ResultKindBase result, OmDataChannelCollection input, OmDataChannelCollectionList held, int index)
        {
            // ErrorReadings is given the configured duration; when it returns null for a result,
            // the base computation handles that result instead.
            return ErrorReadings(result, input, held, index, Settings.Duration.Value) ?? base.ComputeOwnResult(result, input, held, index);
        }
    }
}
