using System;
using System.Linq;
using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The jitter the digital output's clock carries while a run plays: an input that measures
    /// jitter (a jitter input domain) reads it from the stream it hears, in place of the audio.
    /// </summary>
    public abstract partial class MeasurementContextKind
    {
        /// <summary>The time error (s) at each time that the generator's samples last played carry (<see cref="JitterAt"/>); null before any played.</summary>
        private Func<double, double> _playedJitter;

        /// <summary>
        /// The time error (s) of the digital output's clock at each of <paramref name="length"/>
        /// samples played at <paramref name="rate"/>: that of the generator's samples last played
        /// where the jitter generator is on and applied to the digital output; null for none.
        /// </summary>
        private double[] ClockJitter(int length, double rate)
        {
            JitterSettingsKind jitter = RunJitter;
            if (_playedJitter == null || jitter == null || !jitter.JitterEnableSetting.Value || jitter.OutputPort.Value != JitterApplication.DigitalOutput)
                return null;
            return Enumerable.Range(0, length).Select(i => _playedJitter(i / rate)).ToArray();
        }
    }
}
