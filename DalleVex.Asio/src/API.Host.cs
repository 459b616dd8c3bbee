using System;
using System.Runtime.InteropServices;
using System.Threading;

using DalleVex.Common.Asio;
using DalleVex.Common;
using Buffer = DalleVex.Common.Asio.Buffer;

namespace DalleVex.Asio
{
    //---------------------------------------------------------------------------------------------
    // ASIO API: opening the driver, starting and stopping it, and the buffer switch that fills the
    // outputs from the generators and collects the inputs.
    //---------------------------------------------------------------------------------------------
    public partial class API
    {
        // full scale of a 32-bit sample
        private const double FullScale = 2147483648.0;

        // The generators live as long as the program: the ARB buffer is large.
        static API()
        {
            _sineGen = new SineGen(HandleGenTrig);
            _squareGen = new SquareGen(HandleGenTrig);
            _arbGen = new ArbGen(HandleGenTrig);
            _walkingBitsGen = new WalkingBitsGen(HandleGenTrig);
            _noiseGen = new NoiseGen();
            _bittestGen = new BittestGen();
            _constantValueGen = new ConstantValueGen();
            _genSettings = new GeneratorSettings();
        }

        // The driver is a COM object: COM stays initialized for this object's life, Dispose ends it.
        public API()
        {
            Module1.CoInitialize(IntPtr.Zero);
        }

        // Load the driver, read its channels and latencies, map the channels and check the setup
        // that state asks for; the outcome is in state.Status.
        public static unsafe void Init(Guid driverId, DalleVex.Common.AsioState state)
        {
            _state = state;
            _pAsio = IAsio.CreateInstance(driverId);
            int err = _pAsio->Init(null);
            if (GetAsioResult(err) == AsioResult.OK)
            {
                state.DeviceInputs = GetDeviceChannels(true);
                state.DeviceOutputs = GetDeviceChannels(false);
                GetLatencies(state);
                MapInputOutputChannels(state);
            }
            UpdateStatus(state, err);
            if (state.Status == AsioStatus.OK)
            {
                _sampleRate = GetSampleRate();
            }
            raise_OnStateChanged(state);
        }

        // Make the buffers for the mapped channels and start the driver. The inputs are handed on
        // every numInputSampleBuffers buffers.
        public static unsafe void Start(int numInputSampleBuffers)
        {
            int numIn = _state.IsInput ? _state.MappedInputs.Length : 0;
            int numOut = _state.IsOutput ? _state.MappedOutputs.Length : 0;
            int minSize, maxSize, preferredSize, granularity;
            _pAsio->GetBufferSize(&minSize, &maxSize, &preferredSize, &granularity);
            _bufferSize = preferredSize;

            _asioBuffers = (ASIOBufferInfo*)Marshal.AllocHGlobal(sizeof(ASIOBufferInfo) * (numIn + numOut));
            for (int i = 0; i < numIn + numOut; i++)
            {
                _asioBuffers[i].isInput = i < numIn ? 1 : 0;
                _asioBuffers[i].channelNum = i < numIn ? _state.MappedInputs[i].channel : _state.MappedOutputs[i - numIn].channel;
            }
            if (_callbacks == null)
            {
                _callbacks = (ASIOCallbacks*)Module1.AllocCallbacks(BufferSwitch, OnSampleRateDidChange, OnAsioMessage);
            }
            int err = _pAsio->CreateBuffers(_asioBuffers, numIn + numOut, _bufferSize, _callbacks);
            if (GetAsioResult(err) != AsioResult.OK)
            {
                Marshal.FreeHGlobal((IntPtr)_asioBuffers);
                _asioBuffers = null;
                UpdateStatus(_state, err);
                raise_OnStateChanged(_state);
                return;
            }

            // each Buffer is the pair of buffer pointers in the driver's buffer info
            _inputBuffers = new Buffer*[numIn];
            for (int i = 0; i < numIn; i++)
            {
                _inputBuffers[i] = (Buffer*)&_asioBuffers[i].buffer0;
            }
            _outputBuffers = new Buffer*[numOut];
            for (int i = 0; i < numOut; i++)
            {
                _outputBuffers[i] = (Buffer*)&_asioBuffers[numIn + i].buffer0;
            }
            // room for the two channels of the noise generator
            _genBuf = (int*)Marshal.AllocHGlobal(2 * _bufferSize * sizeof(int));

            NumInputSampleBuffers = numInputSampleBuffers;
            _allInputSamples = new double[numInputSampleBuffers][][];
            for (int b = 0; b < numInputSampleBuffers; b++)
            {
                _allInputSamples[b] = new double[numIn][];
                for (int i = 0; i < numIn; i++)
                {
                    _allInputSamples[b][i] = new double[_bufferSize];
                }
            }
            _inputSampleIndex = 0;

            _postOutput = GetAsioResult(_pAsio->OutputReady()) == AsioResult.OK;
            _sampleRate = GetSampleRate();
            _pAsio->Start();
            raise_OnStartChanged(true, _bufferSize);
        }

        // Stop the driver and free the buffers.
        public static unsafe void Stop()
        {
            _pAsio->Stop();
            _pAsio->DisposeBuffers();
            Marshal.FreeHGlobal((IntPtr)_asioBuffers);
            _asioBuffers = null;
            Marshal.FreeHGlobal((IntPtr)_genBuf);
            _genBuf = null;
            _inputBuffers = null;
            _outputBuffers = null;
            raise_OnStartChanged(false, 0);
        }

        // Stop if running, and release the driver.
        public static unsafe void Close()
        {
            if (_asioBuffers != null)
            {
                Stop();
            }
            _pAsio->Release();
            _pAsio = null;
        }

        // can the device run at this rate? If it can, the device is set to it.
        [return: MarshalAs(UnmanagedType.U1)]
        static unsafe bool CanSampleRate(double rate)
        {
            if (GetAsioResult(_pAsio->CanSampleRate(rate)) != AsioResult.OK)
            {
                return false;
            }
            return GetAsioResult(_pAsio->SetSampleRate(rate)) == AsioResult.OK;
        }

        // the rate the device runs at
        static unsafe double GetSampleRate()
        {
            double rate;
            _pAsio->GetSampleRate(&rate);
            return rate;
        }

        // read the driver's latencies into the state
        static unsafe void GetLatencies(DalleVex.Common.AsioState state)
        {
            int inputLatency, outputLatency;
            _pAsio->GetLatencies(&inputLatency, &outputLatency);
            state.InputLatency = inputLatency;
            state.OutputLatency = outputLatency;
        }

        // the device's channels in one direction, as the driver describes them
        static unsafe ChannelInfo[] GetDeviceChannels(bool isInput)
        {
            int numInputs, numOutputs;
            _pAsio->GetChannels(&numInputs, &numOutputs);
            var channels = new ChannelInfo[isInput ? numInputs : numOutputs];
            for (int i = 0; i < channels.Length; i++)
            {
                ASIOChannelInfo info = new ASIOChannelInfo();
                info.channel = i;
                info.isInput = isInput ? 1 : 0;
                _pAsio->GetChannelInfo(&info);
                channels[i] = new ChannelInfo
                {
                    channel = i,
                    isInput = isInput,
                    channelGroup = info.channelGroup,
                    sampleType = info.type,
                    channelName = new string(info.name)
                };
            }
            return channels;
        }

        // The driver calls this when a half of the double buffers is due: the outputs of that half
        // are filled, then its inputs are collected. A call that comes while the last one still runs
        // is dropped.
        internal static unsafe void BufferSwitch(int doubleBufferIndex, int directProcess)
        {
            if (Interlocked.Increment(ref _reenterCount) > 1)
            {
                Interlocked.Decrement(ref _reenterCount);
                return;
            }
            try
            {
                FillOutputs(doubleBufferIndex);
                if (_postOutput)
                {
                    _pAsio->OutputReady();
                }
                CollectInputs(doubleBufferIndex);
            }
            finally
            {
                Interlocked.Decrement(ref _reenterCount);
            }
        }

        // Run the generator of the current mode into the outputs. Sine, square and bit test make
        // one signal for every output; noise makes two, for the even and the odd outputs; walking
        // bits, constant value and ARB fill each output on its own. OFF is silence.
        static unsafe void FillOutputs(int doubleBufferIndex)
        {
            Buffer*[] outputs = _outputBuffers;
            if (outputs.Length == 0)
            {
                return;
            }
            GeneratorSettings settings = _genSettings;
            int numFrames = _bufferSize;
            int* first = (int*)outputs[0]->Half(doubleBufferIndex);
            switch (settings.genMode)
            {
                case GenMode.SINE:
                    _sineGen.GenerateSamples(settings.sineFreq, settings.sineLevel, _sampleRate, first, numFrames);
                    CopyToOutputs(first, 1, doubleBufferIndex);
                    break;
                case GenMode.SQUARE:
                    _squareGen.GenerateSamples(settings.squareFreq, _sampleRate, first, numFrames);
                    CopyToOutputs(first, 1, doubleBufferIndex);
                    break;
                case GenMode.BITTEST:
                    _bittestGen.GenerateSamples(first, numFrames);
                    CopyToOutputs(first, 1, doubleBufferIndex);
                    break;
                case GenMode.NOISE:
                    _noiseGen.GenerateSamples(_genBuf, numFrames, settings.noiseShape, _sampleRate);
                    CopyToOutputs(_genBuf, 0, doubleBufferIndex);
                    break;
                case GenMode.WALKINGBITS:
                    for (int ch = 0; ch < outputs.Length; ch++)
                    {
                        _walkingBitsGen.GenerateSamples((int*)outputs[ch]->Half(doubleBufferIndex), ch, numFrames,
                            settings.walkingBitsSamplesPerStep, settings.walkingBitsNumBits, settings.walkingOnes);
                    }
                    break;
                case GenMode.ARB:
                    _arbGen.GenerateSamples(outputs, doubleBufferIndex, (uint)numFrames, settings);
                    break;
                default:
                    uint value = settings.genMode == GenMode.CONSTANT ? settings.constantValue : 0;
                    for (int ch = 0; ch < outputs.Length; ch++)
                    {
                        _constantValueGen.GenerateSamples((int*)outputs[ch]->Half(doubleBufferIndex), numFrames, value);
                    }
                    break;
            }
        }

        // Copy a generated signal to the outputs from firstOutput on. With firstOutput 0 the source
        // is the noise generator's pair of channels, one after the other, which alternate.
        static unsafe void CopyToOutputs(int* source, int firstOutput, int doubleBufferIndex)
        {
            for (int ch = firstOutput; ch < _outputBuffers.Length; ch++)
            {
                int* from = firstOutput == 0 ? source + (ch % 2) * _bufferSize : source;
                int* to = (int*)_outputBuffers[ch]->Half(doubleBufferIndex);
                for (int i = 0; i < _bufferSize; i++)
                {
                    to[i] = from[i];
                }
            }
        }

        // Keep the inputs of this half; after NumInputSampleBuffers buffers, hand them on, one
        // array a channel with the buffers one after another.
        static unsafe void CollectInputs(int doubleBufferIndex)
        {
            int numIn = _inputBuffers.Length;
            if (numIn == 0)
            {
                return;
            }
            double[][] collected = _allInputSamples[_inputSampleIndex];
            for (int ch = 0; ch < numIn; ch++)
            {
                int* from = (int*)_inputBuffers[ch]->Half(doubleBufferIndex);
                for (int i = 0; i < _bufferSize; i++)
                {
                    collected[ch][i] = from[i] / FullScale;
                }
            }
            if (++_inputSampleIndex < NumInputSampleBuffers)
            {
                return;
            }
            _inputSampleIndex = 0;

            var samples = new double[numIn][];
            var channels = new int[numIn];
            for (int ch = 0; ch < numIn; ch++)
            {
                samples[ch] = new double[NumInputSampleBuffers * _bufferSize];
                for (int b = 0; b < NumInputSampleBuffers; b++)
                {
                    Array.Copy(_allInputSamples[b][ch], 0, samples[ch], b * _bufferSize, _bufferSize);
                }
                channels[ch] = _asioBuffers[ch].channelNum;
            }
            raise_OnInputSamples(samples, _sampleRate, channels, NumInputSampleBuffers, _bufferSize);
        }
    }
}
