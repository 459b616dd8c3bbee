using System;
using System.Diagnostics;

namespace DalleVex.Core
{
    public static class GCUtil
    {
        /// <summary>
        /// Frees the memory of a large job that has ended (closing a project, an export): collects,
        /// runs the finalizers and collects what they released. The reason goes to the trace.
        /// </summary>
        public static void Collect(string reason)
        {
            long before = GC.GetTotalMemory(false);
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            Trace.WriteLine($"GC after {reason}: {before / 1024} KB -> {GC.GetTotalMemory(false) / 1024} KB");
        }
    }
}
