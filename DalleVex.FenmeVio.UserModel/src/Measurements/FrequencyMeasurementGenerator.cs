/*
 * Adapts SquareWithArbGenerator to the frequency measurement without adding anything; the context,
 * its generator kind (reached through a cast to SinusoidalMeasurementContextWithGenerator) and the
 * on/off parent all go to the base.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class FrequencyMeasurementGenerator : SquareWithArbGenerator, IFrequencyGenerator
    {
        internal FrequencyMeasurementGenerator(FrequencyContext context, IGeneratorOnOff parent) : base(context, ((SinusoidalMeasurementContextWithGenerator)context).Generator, parent)
        {
        }
    }
}
