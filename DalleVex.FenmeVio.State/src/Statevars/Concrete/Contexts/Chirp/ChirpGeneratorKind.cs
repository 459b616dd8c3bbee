using System;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The generator of a chirp (a continuous logarithmic sweep): its frequency range, sample
    /// rate, repetitions, the silence after it, a pilot tone before it, and where it is saved as
    /// a file.
    /// </summary>
    [KindTag("ChirpGenerator")]
    public class ChirpGeneratorKind : GeneratorKind
    {
        /// <summary>The chirp's levels are played through a generator EQ (the continuous sweep generator's pilot follows its EQ type).</summary>
        public ChirpGeneratorKind(string name = "Generator")
            : base(name, new AmplKind(withEq: true))
        {
            SweepParams = Add(new FrequencySweepParams("SweepParams", 20, 20000));
            SampleRate = Add(new DoubleKind("SampleRate", Unit.Hertz, 48000, null, 1));
            Iterations = Add(new IntKind("Iterations", 1, 1));
            AdditionalPostSilence = Add(new DoubleKind("AdditionalPostSilence", Unit.Seconds, 0, null, 0));
            Pilot = Add(new PilotToneGenerationKind("Pilot"));
            GeneratedFileSettings = Add(new GeneratedFileSettingsKind());
            ActiveOutputExternal = AddTransient(new BoolKind("ActiveOutputExternal"));
        }

        /// <summary>The chirp's frequency range (From to To).</summary>
        public FrequencySweepParams SweepParams { get; }

        public DoubleKind StartFreq
        {
            get { return SweepParams.From; }
        }

        public DoubleKind StopFreq
        {
            get { return SweepParams.To; }
        }

        public DoubleKind StartFreqClipped
        {
            get { return SweepParams.FromClipped; }
        }

        public DoubleKind StopFreqClipped
        {
            get { return SweepParams.ToClipped; }
        }

        public DoubleKind SampleRate { get; }

        /// <summary>How many times the chirp is played.</summary>
        public IntKind Iterations { get; }

        /// <summary>Silence played after the chirp.</summary>
        public DoubleKind AdditionalPostSilence { get; }

        public PilotToneGenerationKind Pilot { get; }

        public GeneratedFileSettingsKind GeneratedFileSettings { get; }

        /// <summary>Whether the chirp is played by an external output (a file played elsewhere); the setup keeps it.</summary>
        public BoolKind ActiveOutputExternal { get; }

        /// <summary>
        /// The samples of the chirp for one channel: a logarithmic sweep from the start to the
        /// stop frequency over <paramref name="duration"/> seconds, at peak <paramref name="peak"/>.
        /// </summary>
        public double[] MakeChirp(double duration, double peak)
        {
            double rate = SampleRate.Value;
            double f1 = StartFreqClipped.Value, f2 = StopFreqClipped.Value;
            int count = Math.Max(1, (int)Math.Round(duration * rate));
            double k = Math.Log(f2 / f1);
            var samples = new double[count];
            for (int i = 0; i < count; i++)
            {
                double t = i / rate;
                double phase = k == 0 ? 2 * Math.PI * f1 * t : 2 * Math.PI * f1 * duration / k * (Math.Exp(t / duration * k) - 1);
                samples[i] = peak * Math.Sin(phase);
            }
            return samples;
        }
    }
}
