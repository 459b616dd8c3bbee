using System;
using System.Runtime.InteropServices;

namespace DalleVex.Asio
{
    /// <summary>
    /// Native helpers of the generators: the filter sections in native memory, the noise fill and
    /// the gain shift of a filtered stream.
    /// </summary>
    public static unsafe class Functions
    {
        // state of the noise source (xorshift64*)
        static ulong _noiseState = 0x9E3779B97F4A7C15UL;
        internal static int NoiseShift = 3;

        /// <summary>A filter section in native memory, with zero coefficients and history.</summary>
        public static SosDigital* NewStage()
        {
            var stage = (SosDigital*)Marshal.AllocHGlobal(sizeof(SosDigital));
            *stage = new SosDigital();
            return stage;
        }

        public static void DeleteStage(SosDigital* stage)
        {
            Marshal.FreeHGlobal((IntPtr)stage);
        }

        /// <summary>An array of numStages new sections.</summary>
        public static SosDigital** AllocStages(int numStages)
        {
            var stages = (SosDigital**)Marshal.AllocHGlobal(numStages * sizeof(SosDigital*));
            for (int i = 0; i < numStages; i++)
            {
                stages[i] = NewStage();
            }
            return stages;
        }

        /// <summary>Frees the array made by AllocStages; the sections are freed with DeleteStage.</summary>
        public static void FreeStages(SosDigital** stages)
        {
            Marshal.FreeHGlobal((IntPtr)stages);
        }

        /// <summary>
        /// Fills count samples with zero-mean white noise of triangular distribution, the sum of two
        /// independent uniform values, which peaks at a quarter of full scale (-12 dB): the headroom
        /// that the Pink and IEC filters need. Every noise shape starts from this: WhiteTriangular
        /// plays it as it is, Pink and IEC filter it.
        /// </summary>
        public static void FillZero(Int32* pBuf, Int32 count)
        {
            ulong state = _noiseState;
            for (int i = 0; i < count; i++)
            {
                state ^= state >> 12;
                state ^= state << 25;
                state ^= state >> 27;
                ulong r = state * 0x2545F4914F6CDD1DUL;
                // two uniform values in [-2^30, 2^30) from the two halves of r
                long u1 = (long)(r >> 33) - (1L << 30);
                long u2 = (long)((r >> 2) & 0x7FFFFFFF) - (1L << 30);
                // the sum, at a quarter of its range
                pBuf[i] = (Int32)((u1 + u2) >> 2);
            }
            _noiseState = state;
        }

        /// <summary>
        /// Multiplies numFrames samples, stride apart, by 2^gainShift (a negative shift divides),
        /// clipping at full scale.
        /// </summary>
        public static void FilterApplyGainShift(Int32* pStream, Int32 numFrames, Int32 stride, Int32 gainShift)
        {
            double gain = Math.Pow(2, gainShift);
            for (int i = 0; i < numFrames; i++)
            {
                Int32* p = pStream + (long)i * stride;
                *p = gainShift >= 0 ? Saturate(*p * gain) : *p >> -gainShift;
            }
        }

        /// <summary>The nearest 32-bit sample, clipped at full scale.</summary>
        internal static Int32 Saturate(double value)
        {
            if (value >= Int32.MaxValue)
            {
                return Int32.MaxValue;
            }
            if (value <= Int32.MinValue)
            {
                return Int32.MinValue;
            }
            return (Int32)value;
        }
    }
}
