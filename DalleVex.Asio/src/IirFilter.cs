/*
 * Runs a cascade of second-order sections held in native memory over an Int32 buffer in place,
 * then optionally applies a gain shift. Each SetCoefficients call loads one section and moves on
 * to the next active one, so callers must issue the calls in section order. Stages are created in
 * the constructor and released by Dispose.
 */
using DalleVex.Asio;
using System;

namespace DalleVex.Asio
{
    public class IirFilter : IDisposable
    {
        /// <summary>
        /// Native array of _numStagesMax stage pointers, owned by this object.
        /// </summary>
        unsafe SosDigital* *_stages;
        int _numStagesMax;
        int _numStagesActive;
        /// <summary>
        /// Next section SetCoefficients writes, wrapping modulo _numStagesActive.
        /// </summary>
        int _stageIterator;
        int _gainShift;

        // A filter of numStages sections, all active, passing the signal unchanged until
        // SetCoefficients is called for them.
        public unsafe IirFilter(int numStages)
        {
            _stages = Functions.AllocStages(numStages);
            _numStagesMax = numStages;
            _numStagesActive = numStages;
            for (int stageIndex = 0; stageIndex < numStages; stageIndex++)
            {
                _stages[stageIndex]->SetCoefficients(1, 0, 0, 0, 0, true);
            }
        }

        private unsafe void DeleteStages()
        {
            // Frees every allocated stage, including inactive ones, before the pointer array.
            for (int stageIndex = 0; stageIndex < _numStagesMax; stageIndex++)
            {
                Functions.DeleteStage(_stages[stageIndex]);
            }

            Functions.FreeStages(_stages);

            GC.KeepAlive(this);
        }

        public unsafe void SetNumActiveStages(int numStagesActive)
        {
            _numStagesActive = numStagesActive;
        }

        public unsafe void SetCoefficients(double b0, double b1, double b2, double a1, double a2, bool is64Bit)
        {
            _stages[_stageIterator]->SetCoefficients(b0, b1, b2, a1, a2, is64Bit);
            // With three active sections the writes land on 0, 1, 2 and then back on 0, so the
            // next set of three calls overwrites the same sections in order.
            _stageIterator = (_stageIterator + 1) % _numStagesActive;

            GC.KeepAlive(this);
        }

        public void SetGainShift(int gainShift)
        {
            _gainShift = gainShift;
        }

        public unsafe void Filter(Int32* pStream, Int32 numFrames, Int32 stride)
        {
            // Sections run in index order on the same buffer, each taking the previous one's
            // output.
            for (int stageIndex = 0; stageIndex < _numStagesActive; stageIndex++)
            {
                _stages[stageIndex]->Filter(pStream, numFrames, stride);
            }

            var gainShift = _gainShift;

            // A zero shift skips the extra native pass.
            if (gainShift != 0)
            {
                Functions.FilterApplyGainShift(pStream, numFrames, stride, gainShift);
            }

            // Keeps this object reachable until the native calls above return.
            GC.KeepAlive(this);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                DeleteStages();
            }

        }
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            return;
        }

    }
}
