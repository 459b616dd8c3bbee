using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using DalleVex.Common.Asio;
using DalleVex.Common;
using Buffer = DalleVex.Common.Asio.Buffer;

namespace DalleVex.Asio
{
    //---------------------------------------------------------------------------------------------
    // ASIO API 
    //---------------------------------------------------------------------------------------------
    public partial class API : IDisposable
    {
        public static Guid DemoDevice = new Guid("bb3431bf-6d9e-4fd3-a062-02ee50db32bb");
        public static Guid A2BDevice = new Guid("3c515718-cb7a-4a56-9eae-e8f09da95070");

        // ASIO error codes
        private const int ASE_OK = 0;
        /// <summary>
        /// Driver calls may return this value as well as ASE_OK, and both are treated as success
        /// throughout.
        /// </summary>
        private const int ASE_SUCCESS = 0x3f4847a0;
        private const int ASE_NotPresent = -1000;
        private const int ASE_HWMalfunction = -999;
        private const int ASE_InvalidParameter = -998;
        private const int ASE_InvalidMode = -997;
        private const int ASE_SPNotAdvancing = -996;
        private const int ASE_NoClock = -995;
        private const int ASE_NoMemory = -994;

        // ASIO message selectors
        private const int kAsioSelectorSupported = 1;
        private const int kAsioEngineVersion = 2;
        private const int kAsioResetRequest = 3;
        private const int kAsioBufferSizeChange = 4;
        private const int kAsioResyncRequest = 5;
        private const int kAsioLatenciesChanged = 6;
        private const int kAsioSupportsTimeInfo = 7;
        private const int kAsioSupportsTimeCode = 8;

        // This is the delegate for the event raised when there is input data.
        static DalleVex.Common.Asio.Delegates.HandleInputSamplesDelegate _inputSamplesHandler;
        // This is the delegate for the event raised when there is a GEN_TRIG signal.
        static DalleVex.Common.Asio.Delegates.HandleGenTrigDelegate _genTrigHandler;
        // This is the delegate for the event raised when the driver requests a reset.
        static DalleVex.Common.Asio.Delegates.HandleResetRequestDelegate _resetRequestHandler;
        // This is the delegate for the event raised when the sample rate changes.
        static DalleVex.Common.Asio.Delegates.HandleSampleRateChangedDelegate _sampleRateChangedHandler;
        // This is the delegate for the event raised when the driver starts or stops.
        static DalleVex.Common.Asio.Delegates.HandleOnStartChangedDelegate _startChangedHandler;
        // This is the delegate for the event raised when there is a state change.
        static DalleVex.Common.Asio.Delegates.HandleOnStateChangedDelegate _stateChangedHandler;

        // a handle on the lock so that nobody else can interfere with the operation.
        private static unsafe void* _lockState = null;
        private static unsafe void* _bufferLock = null;
        private static int _genTrigCnt = 0;

        #region Internal variables (hidden from client)

        // tracks how many times we re-enter the buffer switch function
        internal static int _reenterCount = 0;
        // log messages to this file
        internal static TextWriter _messageStream;

        // current ASIO state
        internal static DalleVex.Common.AsioState _state;
        // current generator settings
        internal static GeneratorSettings _genSettings;
        // interface to ASIO device
        internal unsafe static IAsio* _pAsio;
        // the ASIO sample rate
        internal static double _sampleRate;
        // need to call OutputReady() after we fill the output buffers?
        internal static bool _postOutput;
        unsafe internal static ASIOCallbacks* _callbacks;

        // The size in samples of the host buffers
        internal static int _bufferSize;
        // handles on the host buffers
        internal unsafe static Buffer*[] _outputBuffers;
        internal unsafe static Buffer*[] _inputBuffers;
        internal unsafe static ASIOBufferInfo* _asioBuffers;

        // Collect samples over several calls to BufferSwitch when we are averaging
        internal static int NumInputSampleBuffers;
        // This array has NumInputSampleBuffers inner arrays for separate buffers, each containing
        // an array for each input channel's samples in each buffer
        internal static double[][][] _allInputSamples;
        // track how many sample buffers have been collected so far
        internal static int _inputSampleIndex;

        // generators
        internal static SineGen _sineGen;
        internal static SquareGen _squareGen;
        internal static ArbGen _arbGen;
        internal static NoiseGen _noiseGen;
        internal static BittestGen _bittestGen;
        internal static WalkingBitsGen _walkingBitsGen;
        internal static ConstantValueGen _constantValueGen;

        // do we write our output in this cycle?
        internal unsafe static int* _genBuf = null;

        // how long should we wait to reset phase of the generators?
        internal static int _phaseResetCnt = 0;

        #endregion
        #region Automatically generated

        private bool _nativeResourcesReleased;

        unsafe void ReleaseNativeResources()
        {
            if (_nativeResourcesReleased)
            {
                return;
            }
            _nativeResourcesReleased = true;
            // Callbacks are freed only when they were allocated, while CoUninitialize runs in
            // every case.
            if (_callbacks != null)
            {
                Module1.FreeCallbacks(_callbacks);
                _callbacks = null;
            }
            Module1.CoUninitialize();
        }
        #endregion
        #region Public methods

        // look at an error code from ASIO API call and set a state object appropriately
        public static void UpdateStatus(DalleVex.Common.AsioState state, int err)
        {

            // Success codes go on to check the requested sample rate first and the channel mapping
            // second; the channel check runs only when the rate is usable. ASE_NotPresent and
            // ASE_NoMemory map to InUse, and every other code, including the remaining error
            // codes, maps to NotPresent. Where the default label sits in a C# switch does not
            // change this.
            switch (err)
            {
                case ASE_OK:
                case ASE_SUCCESS:
                    // need to set the device's sample rate to the requested rate, then proceed with the setup test
                    if (CanSampleRate(state.SampleRate) == false)
                    {
                        state.Status = AsioStatus.SampleRateInvalid;
                        // The rejected rate is replaced by the one GetSampleRate returns, so the
                        // caller gets back a rate it can retry with.
                        state.SampleRate = GetSampleRate();
                    }
                    else if (CheckChannelParameters(state) == false)
                    {
                        state.Status = AsioStatus.FileInvalid;
                    }
                    else
                    {
                        state.Status = AsioStatus.OK;
                    }
                    break;
                default:
                    state.Status = AsioStatus.NotPresent;
                    break;

                case ASE_NotPresent:
                case ASE_NoMemory:
                    // probably some other application is using the device, we'll see if the user wants to close that
                    // app and take over
                    state.Status = AsioStatus.InUse;
                    break;
            }
        }


        #region OnInputSamples


        public static event DalleVex.Common.Asio.Delegates.HandleInputSamplesDelegate OnInputSamples
        {
            // Synchronized accessors on a static event lock on the type, so concurrent add and
            // remove calls cannot lose a subscriber while Combine or Remove builds the new
            // delegate.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _inputSamplesHandler = (DalleVex.Common.Asio.Delegates.HandleInputSamplesDelegate)System.Delegate.Combine(_inputSamplesHandler, value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _inputSamplesHandler = (DalleVex.Common.Asio.Delegates.HandleInputSamplesDelegate)System.Delegate.Remove(_inputSamplesHandler, value); }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected static void raise_OnInputSamples(double[][] samples, double sampleRate, int[] channels, int numBuffers, int bufferSize)
        {
            // Copying the handler into a local first means a subscriber removed on another thread
            // between the null check and the call cannot turn the call into a null dereference. A
            // handler removed at that moment may still be called once.
            DalleVex.Common.Asio.Delegates.HandleInputSamplesDelegate handler = _inputSamplesHandler;
            if (handler != null)
            {
                handler(samples, sampleRate, channels, numBuffers, bufferSize);
            }
        }

        #endregion


        #region OnGenTrig


        public static event DalleVex.Common.Asio.Delegates.HandleGenTrigDelegate OnGenTrig
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _genTrigHandler = (DalleVex.Common.Asio.Delegates.HandleGenTrigDelegate)System.Delegate.Combine(_genTrigHandler, value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _genTrigHandler = (DalleVex.Common.Asio.Delegates.HandleGenTrigDelegate)System.Delegate.Remove(_genTrigHandler, value); }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected static void raise_OnGenTrig(double trigPos)
        {
            DalleVex.Common.Asio.Delegates.HandleGenTrigDelegate handler = _genTrigHandler;
            if (handler != null)
            {
                handler(trigPos);
            }
        }

        #endregion


        #region OnResetRequest


        public static event DalleVex.Common.Asio.Delegates.HandleResetRequestDelegate OnResetRequest
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _resetRequestHandler = (DalleVex.Common.Asio.Delegates.HandleResetRequestDelegate)System.Delegate.Combine(_resetRequestHandler, value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _resetRequestHandler = (DalleVex.Common.Asio.Delegates.HandleResetRequestDelegate)System.Delegate.Remove(_resetRequestHandler, value); }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected static void raise_OnResetRequest()
        {
            DalleVex.Common.Asio.Delegates.HandleResetRequestDelegate handler = _resetRequestHandler;
            if (handler != null)
            {
                handler();
            }
        }

        #endregion


        #region OnSampleRateChanged


        public static event DalleVex.Common.Asio.Delegates.HandleSampleRateChangedDelegate OnSampleRateChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _sampleRateChangedHandler = (DalleVex.Common.Asio.Delegates.HandleSampleRateChangedDelegate)System.Delegate.Combine(_sampleRateChangedHandler, value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _sampleRateChangedHandler = (DalleVex.Common.Asio.Delegates.HandleSampleRateChangedDelegate)System.Delegate.Remove(_sampleRateChangedHandler, value); }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected static void raise_OnSampleRateChanged(double sampleRate)
        {
            DalleVex.Common.Asio.Delegates.HandleSampleRateChangedDelegate handler = _sampleRateChangedHandler;
            if (handler != null)
            {
                handler(sampleRate);
            }
        }

        #endregion


        #region OnStartChanged


        public static event DalleVex.Common.Asio.Delegates.HandleOnStartChangedDelegate OnStartChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _startChangedHandler = (DalleVex.Common.Asio.Delegates.HandleOnStartChangedDelegate)System.Delegate.Combine(_startChangedHandler, value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _startChangedHandler = (DalleVex.Common.Asio.Delegates.HandleOnStartChangedDelegate)System.Delegate.Remove(_startChangedHandler, value); }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected static void raise_OnStartChanged([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool started, int bufferSize)
        {
            DalleVex.Common.Asio.Delegates.HandleOnStartChangedDelegate handler = _startChangedHandler;
            if (handler != null)
            {
                handler(started, bufferSize);
            }
        }

        #endregion


        #region OnStateChanged


        public static event DalleVex.Common.Asio.Delegates.HandleOnStateChangedDelegate OnStateChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _stateChangedHandler = (DalleVex.Common.Asio.Delegates.HandleOnStateChangedDelegate)System.Delegate.Combine(_stateChangedHandler, value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _stateChangedHandler = (DalleVex.Common.Asio.Delegates.HandleOnStateChangedDelegate)System.Delegate.Remove(_stateChangedHandler, value); }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected static void raise_OnStateChanged(DalleVex.Common.AsioState state)
        {
            DalleVex.Common.Asio.Delegates.HandleOnStateChangedDelegate handler = _stateChangedHandler;
            if (handler != null)
            {
                handler(state);
            }
        }

        #endregion


        // get a copy of the current state
        public static DalleVex.Common.AsioState GetCurrentState()
        {
            // This returns the stored object itself, so changes made through the result change the
            // current state.
            return _state;
        }

        // map input and output channels from whatever the ASIO device can provide
        public static void MapInputOutputChannels(DalleVex.Common.AsioState newState)
        {
            // With AutoMap off, an existing mapping is kept as it is. An empty list gets only the
            // first device channel, and a device with no channels leaves the list empty.
            if (!newState.AutoMap)
            {
                // only set the mapped channels if the list is empty
                if (newState.MappedInputs.Length == 0)
                {
                    ChannelInfo[] deviceInputs = newState.DeviceInputs;
                    if (deviceInputs.Length > 0)
                    {
                        AddMappedChannel(deviceInputs, out newState.MappedInputs, 1);
                    }
                }
                if (newState.MappedOutputs.Length == 0)
                {
                    ChannelInfo[] deviceOutputs = newState.DeviceOutputs;
                    if (deviceOutputs.Length > 0)
                    {
                        AddMappedChannel(deviceOutputs, out newState.MappedOutputs, 1);
                    }
                }
            }
            else
            {
                // With AutoMap on, the mapping is always rebuilt from the first device channels,
                // capped at MaxAsioChannels. For example, 8 allowed with 2 device inputs maps 2
                // inputs, and 8 allowed with 16 device outputs maps 8.
                AddMappedChannel(
                  newState.DeviceInputs,
                  out newState.MappedInputs,
                  Math.Min(newState.MaxAsioChannels, newState.DeviceInputs.Length));
                AddMappedChannel(
                  newState.DeviceOutputs,
                  out newState.MappedOutputs,
                  Math.Min(newState.MaxAsioChannels, newState.DeviceOutputs.Length));
            }
        }

        // create the mapped channel array from the first len device channels
        public static void AddMappedChannel(
          ChannelInfo[] deviceChs,
          out ChannelInfo[] mapped,
          int len)
        {
            // len must not exceed deviceChs.Length or the indexing throws, and a len of 0 yields
            // an empty array. The previous array is always replaced, never extended.
            mapped = new ChannelInfo[len];
            for (int i = 0; i < len; i++)
            {
                mapped[i] = deviceChs[i];
            }
        }

        // check to ensure that the mapped channel structure matches the one supplied
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool CheckChannelParameters(DalleVex.Common.AsioState state)
        {
            // A state with no mapped channels in either direction always fails, even when neither
            // direction is flagged.
            if ((state.MappedInputs.Length + state.MappedOutputs.Length) == 0)
            {
                return false;
            }
            ChannelInfo[] ch;

            // First see if there are any inputs
            if (state.IsInput)
            {
                // make sure that there are some input channels and that the device has them
                ch = state.MappedInputs;
                // A direction is checked only when its flag is set, so the mapping of an unflagged
                // direction is not validated here.
                if ((ch.Length == 0) || (ValidChannels(ch, state.DeviceInputs) == false))
                {
                    return false;
                }
            }
            // check outputs next
            if (state.IsOutput)
            {
                ch = state.MappedOutputs;
                if ((ch.Length == 0) || (ValidChannels(ch, state.DeviceOutputs) == false))
                {
                    return false;
                }
            }
            return true;
        }

        // make sure that the supplied channels are all in the device's channel array
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool ValidChannels(
          ChannelInfo[] mapped,   // requested channels
          ChannelInfo[] device  // available channels
        )
        {
            // loop through the mapped channels, look for a match in the device channels
            for (int i = 0; i < mapped.Length; i++)
            {
                int j;
                // Matching uses ChannelInfo.Equals. Duplicates in mapped can each match the same
                // device entry and pass, and an empty mapped list returns true.
                for (j = 0; j < device.Length; j++)
                {
                    // look for the next channel that matches
                    if (mapped[i].Equals(device[j]))
                    {
                        break;
                    }
                }
                // if we didn't find a match, we're done
                if (j >= device.Length)
                {
                    // j reaches device.Length only when the inner loop ran to the end without a
                    // match.
                    return false;
                }
            }
            return true;
        }

        // just pass new settings left to the ArbGen- boy I hate pass-through methods like this...
        public static void ChangeGeneratorSettings(GeneratorSettings newSettings)
        {
            // Settings are forwarded only when they differ by Equals, so repeating the same
            // settings does not reach the generator again. Only _arbGen receives them here; the
            // other generators are not touched.
            if (!newSettings.Equals(_genSettings))
            {
                _genSettings = newSettings;
                _arbGen.ChangeSettings(newSettings);
            }
        }

        // query the arb gen object to download the waveform
        public static void DownloadWaveform(uint offset, int[] waveform)
        {
            _arbGen.DownloadWaveform(offset, waveform);
        }

        // convert a native integer into a meaningful object
        static AsioResult GetAsioResult(int code)
        {
            // ASE_SPNotAdvancing is reported as NoHardware, the same as ASE_NotPresent. Any code
            // not listed becomes Fail, including positive codes other than ASE_SUCCESS.
            switch (code)
            {
                case ASE_OK:
                case ASE_SUCCESS:
                    return AsioResult.OK;
                case ASE_NotPresent:
                case ASE_SPNotAdvancing:
                    return AsioResult.NoHardware;
                case ASE_HWMalfunction:
                    return AsioResult.HWMalfunction;
                case ASE_InvalidParameter:
                    return AsioResult.InvalidParameter;
                case ASE_InvalidMode:
                    return AsioResult.NotPossible;
                case ASE_NoClock:
                    return AsioResult.HWBadState;
                case ASE_NoMemory:
                    return AsioResult.OutOfMemory;
            }
            return AsioResult.Fail;
        }

        // handle selectors that the driver sends to us
        internal unsafe static int OnAsioMessage(
          int selector,
          int value,
          void* message,
          double* opt)
        {
            // Under kAsioSelectorSupported the driver asks whether another selector is handled,
            // and 1 means yes. Buffer size changes are answered as unsupported, and so is any
            // selector not listed.
            switch (selector)
            {
                case kAsioSelectorSupported:
                    switch (value)
                    {
                        case kAsioEngineVersion:
                        case kAsioResetRequest:
                        case kAsioResyncRequest:
                        case kAsioLatenciesChanged:
                        case kAsioSupportsTimeInfo:
                        case kAsioSupportsTimeCode:
                            return 1;
                        case kAsioBufferSizeChange:
                            return 0;
                        default:
                            return 0;
                    }

                // These top-level cases answer the selector itself rather than a support query.
                // The time-info query returns 1 and the engine version query returns 2.
                case kAsioSupportsTimeInfo:
                    return 1;

                case kAsioEngineVersion:
                    return 2;

                case kAsioResetRequest:
                    if (_messageStream != null)
                    {
                        _messageStream.WriteLine("kAudioResetRequest");
                    }
                    // let the client know that we need a reset
                    if (_state != null)
                    {
                        // The event is raised only when a state exists, but 1 is returned either
                        // way.
                        raise_OnResetRequest();
                    }
                    return 1;

                case kAsioResyncRequest:
                    if (_messageStream != null)
                    {
                        _messageStream.WriteLine("kAudioResyncRequest");
                    }
                    // Resync requests are only logged, and the 0 result says they are not acted
                    // on.
                    return 0;

                case kAsioLatenciesChanged:
                    // Latencies are re-read into _state only while a driver interface exists.
                    // Without one the message is still answered with 1.
                    if (_pAsio != null)
                    {
                        // get new latencies
                        GetLatencies(_state);
                    }
                    return 1;

                case kAsioBufferSizeChange:
                    return 0;

                case kAsioSupportsTimeCode:
                default:
                    return 0;

            }
        }

        // send callback to the user so that they can update the display to indicate that we received a GEN_TRIG
        internal static void HandleGenTrig(double trigPos)
        {
            double trigPosSeconds;

            // convert to seconds and take into account any latency / sample count offsets
            // The trigger position plus both latencies is a count of samples, and dividing by the
            // rate gives seconds. For example, InputLatency 256, OutputLatency 128 and trigPos
            // 1000 at 48000 Hz give 1384 / 48000, about 0.0288 s.
            trigPosSeconds = (_state.OutputLatency + (_state.InputLatency + trigPos)) / _sampleRate;

            if (_genTrigHandler != null)
            {
                _genTrigHandler(trigPosSeconds);
            }

        }

        // called when the sample rate does actually change
        internal static void OnSampleRateDidChange(double rate)
        {
            // The new rate is stored before handlers run, so code reached from a handler that
            // reads _sampleRate already sees it.
            _sampleRate = rate;
            // send this to the user
            if (_sampleRateChangedHandler != null)
            {
                _sampleRateChangedHandler(rate);
            }
        }

        #endregion
        #region Automatically generated

        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {

            // Native resources are released only on an explicit Dispose; with disposing false
            // nothing is freed.
            if (disposing)
            {
                ReleaseNativeResources();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
