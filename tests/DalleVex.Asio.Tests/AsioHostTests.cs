/*
 * Runs the ASIO host end to end on the demo device. Each test fills an AsioState, calls API.Init,
 * and then reads back the status and sample rate that the host wrote into that same object. Init
 * comes before Start, and Close ends every run whether or not the wait succeeded.
 */
using System;
using System.Linq;
using System.Threading;
using DalleVex.Asio;
using DalleVex.Common;
using DalleVex.Common.Asio;
using DalleVex.Common.Asio.Delegates;
using Xunit;

// The host runs against the driver stand-in, whose inputs play back its outputs.
public class AsioHostTests
{
    [Fact]
    public void HostPlaysTheGeneratorToTheDriverAndHandsOnTheInputs()
    {
        var state = new AsioState { SampleRate = 48000, AutoMap = true, IsInput = true, IsOutput = true };
        API.Init(API.DemoDevice, state);
        Assert.Equal(AsioStatus.OK, state.Status);
        Assert.Equal(2, state.MappedOutputs.Length);

        API.ChangeGeneratorSettings(new GeneratorSettings { genMode = GenMode.SINE, sineFreq = 1000, sineLevel = 0.5 });
        double peak = 0;
        int[] inputChannels = null;
        var heard = new ManualResetEventSlim();
        HandleInputSamplesDelegate onInput = (samples, rate, channels, numBuffers, bufferSize) =>
        {
            // Only a full-length block whose second channel peaks above 0.4 counts, so silent or
            // partial blocks that arrive before the sine reaches the inputs are skipped.
            if (samples[1].Length == numBuffers * bufferSize && samples[1].Max() > 0.4)
            {
                peak = samples[1].Max();
                inputChannels = channels;
                heard.Set();
            }
        };
        API.OnInputSamples += onInput;
        try
        {
            API.Start(2);
            Assert.True(heard.Wait(5000));
        }
        finally
        {
            // OnInputSamples is static, so the handler is removed before Close; otherwise it would
            // outlive the test.
            API.OnInputSamples -= onInput;
            API.Close();
        }
        Assert.Equal(0.5, peak, 2);
        Assert.Equal(new[] { 0, 1 }, inputChannels);
    }

    [Fact]
    public void ARateTheDeviceCannotRunAtIsReplacedByTheDevicesRate()
    {
        var state = new AsioState { SampleRate = 12345, AutoMap = true, IsOutput = true };
        API.Init(API.DemoDevice, state);
        API.Close();
        Assert.Equal(AsioStatus.SampleRateInvalid, state.Status);
        Assert.Equal(48000, state.SampleRate);
    }
}
