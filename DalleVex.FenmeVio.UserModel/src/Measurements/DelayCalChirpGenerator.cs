/*
 * Declares a sweep generator that adds no behaviour and passes its setup and chirp settings
 * unchanged to the base class.
 */
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class DelayCalChirpGenerator : Generators.ContinuousSweepGenerator
    {
        /// <summary>
        /// Being internal, only code in this assembly can create it.
        /// </summary>
        internal DelayCalChirpGenerator(SignalPathSetupContext setup, ChirpBaseSettingsKind settings) : base(setup, settings)
        {
        }
    }
}
