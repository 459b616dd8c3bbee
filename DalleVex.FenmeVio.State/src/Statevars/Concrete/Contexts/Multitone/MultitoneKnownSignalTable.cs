using System;
using System.Collections.Concurrent;
using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The built-in multitone signals, read from their names: Multitone_32 holds 32 tones and Multitone_n (n from 1
    /// to 18) n tones, spaced logarithmically from 20 Hz to 20 kHz (one tone: 1 kHz); DolbyDigital_BassManagement
    /// holds 10 tones from 20 Hz to 200 Hz. Each is made at 48 kHz for an FFT of 32768 points, amplitude 1 Vrms a
    /// tone, with the phases that give it a low crest factor.
    /// </summary>
    public static class MultitoneKnownSignalTable
    {
        private const double SampleRate = 48000;
        private const int Length = 32768;

        private static readonly ConcurrentDictionary<MultitoneSignalType, MultitoneSignal> Signals = new ConcurrentDictionary<MultitoneSignalType, MultitoneSignal>();

        /// <summary>Whether <paramref name="type"/> names a built-in signal.</summary>
        public static bool IsKnown(MultitoneSignalType type)
        {
            return type >= MultitoneSignalType.Multitone_32 && type <= MultitoneSignalType.Multitone_18;
        }

        /// <summary>The built-in signal <paramref name="type"/> (made once; a signal does not change).</summary>
        public static MultitoneSignal GetSignal(MultitoneSignalType type)
        {
            return Signals.GetOrAdd(type, Make);
        }

        private static MultitoneSignal Make(MultitoneSignalType type)
        {
            if (type == MultitoneSignalType.Multitone_32)
                return Spaced(20, 20000, 32);
            if (type == MultitoneSignalType.DolbyDigital_BassManagement)
                return Spaced(20, 200, 10);
            if (type >= MultitoneSignalType.Multitone_1 && type <= MultitoneSignalType.Multitone_18)
            {
                int tones = type - MultitoneSignalType.Multitone_1 + 1;
                return tones == 1 ? Single(1000) : Spaced(20, 20000, tones);
            }
            throw new ArgumentOutOfRangeException(nameof(type), type, "Not a built-in multitone signal.");
        }

        private static MultitoneSignal Spaced(double min, double max, int tones)
        {
            return MultitoneSignal.CreateSignal(SampleRate, Length, min, max, true, tones, true).Optimize();
        }

        private static MultitoneSignal Single(double frequency)
        {
            double[] f = { MultitoneSignal.SnapToBin(frequency, SampleRate, Length) };
            return new MultitoneSignal(SampleRate, Length, MultitoneSignal.CreateTones(f, new[] { 1.0 }, new[] { 0.0 }));
        }
    }
}
