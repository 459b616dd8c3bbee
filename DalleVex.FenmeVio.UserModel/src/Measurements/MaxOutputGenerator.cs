/*
 * Generator for the max-output measurement: a batch split-sine generator built from the context's
 * setup and generator state, which also carries the regulation settings the measurement passes in.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class MaxOutputGenerator : BatchSplitSineGenerator, IMaxOutputGenerator
    {
        public RegulationSettings RegulationSettings { get; }

        public MaxOutputGenerator(MaxOutputContext context, RegulationSettings regulationSettings) :
            base(context.SetupContext, context.Generator)
        {
            RegulationSettings = regulationSettings;
        }

        /// <summary>
        /// Returns null, so no per-channel output amplitude collection is offered.
        /// </summary>
        public override GeneratorChannelCollection OutputAmplitude => null;
    }
}
