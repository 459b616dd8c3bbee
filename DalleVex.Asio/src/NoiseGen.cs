/*
 * Fills a buffer holding two back-to-back blocks of numFrames samples, each block shaped by its
 * own pair of filters. Shaping is cumulative: a fixed pink cascade first, then a three-section
 * cascade whose coefficients depend on the sample rate. Those coefficients are rebuilt only when
 * the rate changes, and each rebuild relies on IirFilter writing its three sections in call order.
 */
using DalleVex.Asio;
using DalleVex.Common.Asio;
using System;

namespace DalleVex.Asio
{
    public class NoiseGen : IDisposable
    {
        readonly IirFilter m_pinkFilter1;
        readonly IirFilter m_pinkFilter2;
        readonly IirFilter m_iecFilter1;
        readonly IirFilter m_iecFilter2;
        /// <summary>
        /// Starts at 0, so the first call with a nonzero rate computes the IEC coefficients.
        /// </summary>
        double m_prevSr;

        // The pink filters have four sections, set here; the IEC filters have three, set for each
        // sample rate.
        public NoiseGen()
        {
            m_pinkFilter1 = new IirFilter(4);
            m_pinkFilter2 = new IirFilter(4);
            m_iecFilter1 = new IirFilter(3);
            m_iecFilter2 = new IirFilter(3);
            SetPinkFilterCoeffs(m_pinkFilter1);
            SetPinkFilterCoeffs(m_pinkFilter2);
        }

        public unsafe void GenerateSamples(Int32* pBuf, Int32 numFrames, NoiseShape shape, double sampleRate)
        {
            // The buffer must hold 2 × numFrames values; the first half goes to the first filter
            // of each pair, the second half to the second.
            Functions.FillZero(pBuf, numFrames * 2);

            // The white shape stops here, pink stops after the pink cascade, and any other shape
            // continues through the IEC cascade.
            if (shape == NoiseShape.WhiteTriangular)
            {
                GC.KeepAlive(this);
                return;
            }

            m_pinkFilter1.Filter(pBuf, numFrames, 1);
            m_pinkFilter2.Filter(pBuf + numFrames, numFrames, 1);

            if (shape == NoiseShape.Pink)
            {
                GC.KeepAlive(this);
                return;
            }

            if (sampleRate != m_prevSr)
            {
                m_prevSr = sampleRate;
                ComputeFilterCoeffs(sampleRate);
            }

            m_iecFilter1.Filter(pBuf, numFrames, 1);
            m_iecFilter2.Filter(pBuf + numFrames, numFrames, 1);

            if(shape == NoiseShape.IEC)
            {
                // Covers both halves in one pass because they are contiguous.
                Functions.FilterApplyGainShift(pBuf, numFrames * 2, 1, 1);
            }
            
            GC.KeepAlive(this);
        }

        private void SetPinkFilterCoeffs(IirFilter pinkFilter)
        {
            // The four calls fill sections 0 to 3 in order, matching the four sections made in the
            // constructor.
            pinkFilter.SetCoefficients(0.3740529574539675, -0.002596749381799425, -0.027560817474025952,-0.411821760576458, -0.0663712944860441, false);
            pinkFilter.SetCoefficients(1, -1.58017403308897, 0.617076233493207, -1.72824859127948, 0.743721867889574, false);
            pinkFilter.SetCoefficients(1, -1.92557252976987, 0.926690850864133, -1.95257796300235, 0.953028943333014, false);
            pinkFilter.SetCoefficients(1, -1.99089907596273, 0.990909023416796, -1.99612175255077, 0.996123151703015, false);
        }
        /// <summary>
        /// Maps a frequency in Hz and a sample period to a pole value via t = ap·π·period. At 48
        /// kHz and 18 Hz, t ≈ 0.001178, cprime ≈ 0.9999993 and bprime ≈ −0.001178, giving about
        /// 0.99765, just inside 1.
        /// </summary>
        private double BilinearTransform(double ap, double period)
        {
            double x2, cprime, bprime;

            var t = ap * Math.PI * period;
            x2 = t * t;

            cprime = 1 + (x2 * 0.034911 - 0.5) * x2;
            bprime = (0.166666 * x2 - 1) * t;
            return (bprime + cprime) / (cprime - bprime);
        }

        private void ComputeFilterCoeffs(double sr)
        {
            double T = 1 / sr;               //period
            double wa1 = 18;    //Pole @ 18 Hz
            double wa2 = 20;    //Pole @ 20 Hz
            double p1 = BilinearTransform(wa1, T);
            double p2 = BilinearTransform(wa2, T);
            // The numerator a·(1, −2, 1) has a double zero at z = 1; c and b are the negated sum
            // and the product of p1 and p2, so the denominator's roots are p1 and p2.
            double a = (1 + p1) * (1 + p2) / 4;
            double b = p1 * p2;
            double c = -p1 - p2;
            double d = -a * 2;

            m_iecFilter1.SetCoefficients(a, d, a, c, b, false);
            m_iecFilter2.SetCoefficients(a, d, a, c, b, false);

            double wzf = 45;    //Pole @ 45 Hz
            double z2 = BilinearTransform(wzf, 1 / sr);
            double gf = (1 + z2) * .5;
            double zf2 = -z2;
            double zf3 = -gf;

            // First-order section: numerator gf·(1, −1) and denominator term −z2, with both
            // second-order terms zero.
            m_iecFilter1.SetCoefficients(gf, zf3, 0, zf2, 0, false);
            m_iecFilter2.SetCoefficients(gf, zf3, 0, zf2, 0, false);

            double wa4 = 3900;     //Pole @ 3.9 kHz
            double wa5 = 10000;    //Pole @ 10 kHz
            double p4 = BilinearTransform(wa4, T);
            double p5 = BilinearTransform(wa5, T);
            double gw = (1 - p4) * (1 - p5);
            double azf = gw * .44;
            double bzf = p4 * p5;
            double czf = -p4 - p5;
            double dzf = azf * 2;

            // The numerator azf·(1, 2, 1) has a double zero at z = −1.
            m_iecFilter1.SetCoefficients(azf, dzf, azf, czf, bzf, false);
            m_iecFilter2.SetCoefficients(azf, dzf, azf, czf, bzf, false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                // Nested finally blocks dispose each filter even if an earlier one throws, in the
                // reverse of construction order.
                try
                {
                    m_iecFilter2.Dispose();
                }
                finally
                {
                    try
                    {
                        m_iecFilter1.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            m_pinkFilter2.Dispose();
                        }
                        finally
                        {
                            m_pinkFilter1.Dispose();
                        }
                    }
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
