/*
 * Downloads a waveform into a GeneratorService, then plays the service's own ArbGen, read from its
 * private field, into a 16-bit buffer. It checks both the samples that come out and the trigger
 * callback.
 */
using System.Collections.Generic;
using System.Reflection;
using DalleVex.Asio;
using DalleVex.Common.Asio;
using DalleVex.WindowsCoreAudio;
using Xunit;

public unsafe class GeneratorServiceTests
{
    const int ASIOSTInt16LSB = 16;

    [Fact]
    public void DownloadedWaveformIsWhatTheServicesArbGeneratorPlays()
    {
        var triggers = new List<double>();
        using (var service = new GeneratorService(triggers.Add))
        {
            // The second download at 2 continues right after the first two values. Played as
            // 16-bit samples, the values come out as their upper 16 bits: 1, 2 and -1.
            service.DownloadWaveform(0, new[] { 0x10000, 0x20000 });
            service.DownloadWaveform(2, new[] { -0x10000 });

            var arbGen = (ArbGen)typeof(GeneratorService).GetField("_arbGen", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(service);
            var settings = new GeneratorSettings { genMode = GenMode.ARB, arbGo = 1 };
            arbGen.ChangeSettings(settings);
            var output = new short[5];
            fixed (short* p = output)
            {
                // Five samples are asked for but only three were downloaded, so the last two stay
                // 0.
                arbGen.GenerateSamples(new void*[] { p }, 5, settings, ASIOSTInt16LSB, 1);
            }
            Assert.Equal(new short[] { 1, 2, -1, 0, 0 }, output);
            // The trigger callback is called once, with 0.
            Assert.Equal(new[] { 0.0 }, triggers);
        }
    }
}
