using System;
using System.Runtime.InteropServices;
using System.Threading;
using DalleVex.Common.Asio;
using Buffer = DalleVex.Common.Asio.Buffer;

namespace DalleVex.Asio
{
    // ARB implementation: the waveform store and the per-channel state machine that plays it.
    public partial class ArbGen
    {
        // ASIO sample type codes of the buffers that the void* outputs may hold
        const int ASIOSTInt16LSB = 16;
        const int ASIOSTInt24LSB = 17;
        const int ASIOSTFloat32LSB = 19;
        const int ASIOSTFloat64LSB = 20;

        // number of samples downloaded; the waveform ends there
        uint _waveformLength;

        // Copies a waveform, or the piece of one that starts at offset, into the waveform buffer.
        // The waveform then ends after this piece, so a long waveform is downloaded in order.
        public unsafe void DownloadWaveform(uint offset, int[] waveform)
        {
            if ((ulong)offset + (ulong)waveform.Length > ARBWAVEFORMLENGTHMAX)
            {
                throw new ArgumentOutOfRangeException(nameof(waveform));
            }
            Monitor.Enter(_lockGen);
            try
            {
                Marshal.Copy(waveform, 0, (IntPtr)(_waveformBuf + offset), waveform.Length);
                _waveformLength = offset + (uint)waveform.Length;
            }
            finally
            {
                Monitor.Exit(_lockGen);
            }
        }

        // Fills numFrames frames from frame offset of each output (32-bit samples) in the given half of the double buffers.
        unsafe void GenerateInterval(Buffer*[] outputBuffers, int doubleBufferIndex, int offset, uint numFrames, GeneratorSettings settings)
        {
            for (int channel = 0; channel < outputBuffers.Length; channel++)
            {
                int* pOut = (int*)outputBuffers[channel]->Half(doubleBufferIndex) + offset;
                for (uint x = 0; x < numFrames; x++)
                {
                    pOut[x] = NextSample(channel);
                }
            }
            CountIntTrigger(offset, numFrames);
        }

        // Fills numFrames frames from frame offset of the first numMappedChannels outputs, written as sampleType.
        unsafe void GenerateInterval(void*[] outputBuffers, int offset, uint numFrames, GeneratorSettings settings, int sampleType, int numMappedChannels)
        {
            for (int channel = 0; channel < numMappedChannels; channel++)
            {
                for (uint x = 0; x < numFrames; x++)
                {
                    WriteSample(outputBuffers[channel], offset + (int)x, NextSample(channel), sampleType);
                }
            }
            CountIntTrigger(offset, numFrames);
        }

        // The channel's next sample: silence while it waits out its start delay, then the waveform once through, then silence.
        unsafe int NextSample(int channel)
        {
            switch (_arbState[channel])
            {
                case ArbState.Delaying:
                    if (_framesUntilStateChange[channel] > 0)
                    {
                        _framesUntilStateChange[channel]--;
                        return 0;
                    }
                    _arbState[channel] = ArbState.Playing;
                    _sampleCounter[channel] = 0;
                    goto case ArbState.Playing;
                case ArbState.Playing:
                    if (_sampleCounter[channel] < _waveformLength)
                    {
                        return _waveformBuf[_sampleCounter[channel]++];
                    }
                    _arbState[channel] = ArbState.Off;
                    return 0;
                default:
                    return 0;
            }
        }

        // The internal trigger fires once, arbIntTriggerDelay frames after a start.
        void CountIntTrigger(int offset, uint numFrames)
        {
            if (!_intTriggerPending)
            {
                return;
            }
            if (_numFramesUntilIntTrigger < numFrames)
            {
                _intTriggerPending = false;
                OnGenTrig(offset + _numFramesUntilIntTrigger);
            }
            else
            {
                _numFramesUntilIntTrigger -= numFrames;
            }
        }

        static unsafe void WriteSample(void* buffer, int index, int sample, int sampleType)
        {
            switch (sampleType)
            {
                case ASIOSTInt16LSB:
                    ((short*)buffer)[index] = (short)(sample >> 16);
                    break;
                case ASIOSTInt24LSB:
                    byte* p = (byte*)buffer + index * 3;
                    p[0] = (byte)(sample >> 8);
                    p[1] = (byte)(sample >> 16);
                    p[2] = (byte)(sample >> 24);
                    break;
                case ASIOSTFloat32LSB:
                    ((float*)buffer)[index] = (float)(sample / 2147483648.0);
                    break;
                case ASIOSTFloat64LSB:
                    ((double*)buffer)[index] = sample / 2147483648.0;
                    break;
                default:
                    // ASIOSTInt32LSB
                    ((int*)buffer)[index] = sample;
                    break;
            }
        }
    }
}
