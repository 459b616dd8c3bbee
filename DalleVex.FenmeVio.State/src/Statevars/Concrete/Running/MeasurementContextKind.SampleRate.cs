using System;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The rate a run plays and acquires at: the one the signal path's settings select for its
    /// input, so that the acquired samples, their spectra and the Sample Rate meter are at the
    /// rate the setup sets.
    /// </summary>
    public abstract partial class MeasurementContextKind
    {
        /// <summary>The rate the instrument plays and acquires at while the measurement runs on its signal path (<see cref="SampleRateOf"/>).</summary>
        protected internal double RunRate
        {
            get { return SampleRateOf(SetupContext); }
        }

        /// <summary>The samples one reading takes at the run's rate: as long as <see cref="RunSampleCount"/> at <see cref="RunSampleRate"/> (0.1 s).</summary>
        protected internal int ReadingLength
        {
            get { return (int)Math.Round(RunSampleCount * RunRate / RunSampleRate); }
        }

        /// <summary>
        /// The rate the instrument plays and acquires at on <paramref name="setup"/>'s signal path,
        /// as its first input sets it: a digital input's rate (<see cref="SignalPathSetupContext.DigitalInputSampleRate"/>),
        /// an analog input's, the rate it samples at for its bandwidth (<see cref="Enums.SampleRate(API.AdcBandwidth)"/>);
        /// <see cref="RunSampleRate"/> without a setup, for other inputs and while a digital input receives no stream.
        /// </summary>
        internal static double SampleRateOf(SignalPathSetupContext setup)
        {
            SignalPathInputConnectorSettingsKind input = setup?.InputSettings[0];
            if (input == null)
                return RunSampleRate;
            if (input.IsInputDigital.Value)
            {
                double rate = setup.DigitalInputSampleRate();
                return rate > 0 ? rate : RunSampleRate;
            }
            bool analog = input.InputDomain.Value == InputDomain.Analog || input.InputDomain.Value == InputDomain.AnalogAcoustic;
            return analog ? Enums.SampleRate(input.LpFilterBandwidth.Value) : RunSampleRate;
        }
    }
}
