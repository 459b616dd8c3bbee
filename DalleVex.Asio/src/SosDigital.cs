using System;
using System.Runtime.InteropServices;

namespace DalleVex.Asio
{
    /// <summary>
    /// One second-order section of a digital IIR filter: y[n] = b0 x[n] + b1 x[n-1] + b2 x[n-2]
    /// - a1 y[n-1] - a2 y[n-2], run in place on 32-bit samples. The section lives in native memory
    /// (see Functions.NewStage) and keeps its history from one call of Filter to the next, so a
    /// stream filtered in pieces comes out as if filtered at once.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SosDigital
    {
        double _b0, _b1, _b2, _a1, _a2;
        double _x1, _x2, _y1, _y2;

        /// <summary>
        /// Sets the coefficients. Without is64Bit they are held at 32-bit (single) precision, as a
        /// 32-bit coefficient store would hold them; the arithmetic is double either way.
        /// </summary>
        public void SetCoefficients(double b0, double b1, double b2, double a1, double a2, bool is64Bit)
        {
            if (!is64Bit)
            {
                b0 = (float)b0;
                b1 = (float)b1;
                b2 = (float)b2;
                a1 = (float)a1;
                a2 = (float)a2;
            }
            _b0 = b0;
            _b1 = b1;
            _b2 = b2;
            _a1 = a1;
            _a2 = a2;
        }

        /// <summary>Filters numFrames samples that lie stride samples apart; results are rounded and clipped to 32 bits.</summary>
        public unsafe void Filter(Int32* pStream, Int32 numFrames, Int32 stride)
        {
            for (int i = 0; i < numFrames; i++)
            {
                Int32* p = pStream + (long)i * stride;
                double x = *p;
                double y = _b0 * x + _b1 * _x1 + _b2 * _x2 - _a1 * _y1 - _a2 * _y2;
                _x2 = _x1;
                _x1 = x;
                _y2 = _y1;
                _y1 = y;
                *p = Functions.Saturate(Math.Round(y));
            }
        }
    }
}
