// Stand-in for CBLASNative, the program's binding to the Intel Math Kernel Library (a native
// library that is not available here). The program only tells MKL how many threads it may use;
// the managed math in DalleVex.Om (DalleVex.Compute, DalleVex.Processing) does the computing.
using System;

namespace DalleVex.Compute
{
    public static class CBLASNative
    {
        private static int _numThreads = Environment.ProcessorCount;

        /// <summary>Sets how many threads the math library may use (at least one).</summary>
        public static void MKL_Set_Num_Threads(int numThreads)
        {
            if (numThreads < 1)
                throw new ArgumentOutOfRangeException(nameof(numThreads), numThreads, "At least one thread is needed.");
            _numThreads = numThreads;
        }
    }
}
