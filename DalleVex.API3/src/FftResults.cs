/*
 * Gives COM clients read-only access to the four result graphs of an inner DalleVex.API results
 * object, wrapping each graph when it is read.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class FftResults
    {
        internal DalleVex.API.IFftResults Instance { get; }

        internal FftResults(DalleVex.API.IFftResults instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// A new wrapper is created on every read, and no graph is cached.
        /// </summary>
        public TimeDomainXYGraph Scope => new TimeDomainXYGraph(Instance.Scope);

        public XYGraph FFTSpectrum => new XYGraph(Instance.FFTSpectrum);

        public XYGraph AmplitudeSpectralDensity => new XYGraph(Instance.AmplitudeSpectralDensity);

        public XYGraph PowerSpectralDensity => new XYGraph(Instance.PowerSpectralDensity);
    }
}
