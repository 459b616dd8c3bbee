/*
 * Supplies the SINAD measurement's square-wave-with-arbitrary-waveform generator, built from a
 * SinadContext's setup context and generator section and attached to an on/off parent. It reports
 * its current mode as a SinadGeneratorType.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Core.Services;
using System;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class SinadGenerator : SquareWithArbGenerator, ISinadGenerator
    {
        // This constructor is internal so that it can't be directly created - use only SinadMeasurement.Generator instead!
        internal SinadGenerator(SinadContext context, IGeneratorOnOff parent)
            : base(context.SetupContext, context.Generator, parent)
        {
        }

        /// <summary>
        /// Translates the inherited squarewave Type one-to-one into the SINAD enum, so ShortPulse
        /// maps to ShortPulse, and so on. Any other value throws ArgumentOutOfRangeException from
        /// inside the InvokeServices.DoInvoke call.
        /// </summary>
        public SinadGeneratorType GeneratorType
        {
            get { return InvokeServices.DoInvoke(() =>
            {
                switch (this.Type)
                {
                    case SquarewaveGeneratorType.Normal:
                        return SinadGeneratorType.Normal;
                    case SquarewaveGeneratorType.ShortPulse:
                        return SinadGeneratorType.ShortPulse;
                    case SquarewaveGeneratorType.NarrowBand:
                        return SinadGeneratorType.NarrowBand;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }); }
        }
    }
}
