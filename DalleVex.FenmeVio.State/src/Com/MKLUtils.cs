using System.Runtime.CompilerServices;
using System.Threading;
using DalleVex.Compute;

namespace DalleVex.Com.AudioMeasurement.Statevars
{
    /// <summary>The math library (MKL) that the state engine's processing computes with.</summary>
    public static class MKLUtils
    {
        private static int _initialized;

        /// <summary>
        /// Loads the math library's binding once per process, before any processing uses it; the
        /// number of threads it may use stays as the program set it.
        /// </summary>
        public static void Init()
        {
            if (Interlocked.Exchange(ref _initialized, 1) == 0)
                RuntimeHelpers.RunClassConstructor(typeof(CBLASNative).TypeHandle);
        }
    }
}
