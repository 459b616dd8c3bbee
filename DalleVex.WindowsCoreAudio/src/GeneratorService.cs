/*
 * Holds one instance of each signal generator type and a native lock handle that is created in the
 * constructor. Four of the generators receive the trigger callback passed to the constructor.
 * Waveform downloads are forwarded to the ArbGen instance. Disposing with true drops the managed
 * references and then frees the native buffer and lock handle, while false frees only the native
 * ones.
 */
namespace DalleVex.WindowsCoreAudio
{
    using System;
    using DalleVex.Common;
    using DalleVex.Common.Asio;
    using DalleVex.Asio;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;

    public unsafe class GeneratorService : IDisposable
    {
        private SineGen _sineGen = null;
        private SquareGen _squareGen = null;
        private NoiseGen _noiseGen = null;
        private BittestGen _bittestGen = null;
        private ConstantValueGen _constantValueGen = null;
        private WalkingBitsGen _walkingBitsGen = null;
        private ArbGen _arbGen = null;
        private GeneratorSettings _genSettings = null;
        private uint _bufferSize = 0;
        private uint _numChs = 0;

        // Native handles
        void* _lockState;

        // Buffers

        int* _genBuffer = null;
        void*[] _outputBuffers;

        public GeneratorService(DalleVex.Common.Asio.Delegates.HandleGenTrigDelegate onGenTrig)
        {

            // Only the sine, square, ArbGen and walking-bits generators are given onGenTrig; the
            // noise, bittest and constant-value generators are built without it.
            this._sineGen = new SineGen(onGenTrig);
            this._squareGen = new SquareGen(onGenTrig);
            this._arbGen = new ArbGen(onGenTrig);
            this._walkingBitsGen = new WalkingBitsGen(onGenTrig);
            this._noiseGen = new NoiseGen();
            this._bittestGen = new BittestGen();
            this._constantValueGen = new ConstantValueGen();

            // Create the native lock
            _lockState = NativeMethods.CreateMutexW(0, 0, 0);
            // Keeps this instance reachable until the native handle has been stored in _lockState.
            GC.KeepAlive(this);
        }
        public void DownloadWaveform(uint offset, int[] waveform)
        {
            // Offset and samples pass through unchanged, so any range checking is left to ArbGen.
            _arbGen.DownloadWaveform(offset, waveform);
        }




        #region IDisposable
        private void ReleaseManagedResources()
        {
            this._sineGen = null;
            this._squareGen = null;
            this._noiseGen = null;
            this._bittestGen = null;
            this._constantValueGen = null;
            this._walkingBitsGen = null;
            this._arbGen = null;
            _genSettings = null;
            _outputBuffers = null;

            // The managed path ends by running the unmanaged release as well, so Dispose(true)
            // covers both kinds of resource.
            ReleaseUnmanagedResources();
            GC.SuppressFinalize(this);
        }

        private void ReleaseUnmanagedResources()
        {
            // Each pointer is set back to null after release, so a repeated call skips it instead
            // of freeing or closing it twice.
            if (_genBuffer != null)
            {
                NativeMethods.FreeHGlobal(_genBuffer);
                _genBuffer = null;
            }
            if (_lockState != null)
            {
                NativeMethods.CloseHandle(_lockState);
                _lockState = null;
            }
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseManagedResources();
            }
            else
            {
                // This path releases only the native buffer and handle and leaves the generator
                // references alone.
                ReleaseUnmanagedResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion IDisposable
    }
}
