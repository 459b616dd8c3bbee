namespace DalleVex.WindowsCoreAudio
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;

    /// <summary>
    /// Native handles of the generator service: a mutex handle, and the native memory of the
    /// generator buffer. A mutex handle here is a GC handle of a Mutex, so it is made and closed
    /// the same way on every platform.
    /// </summary>
    internal static unsafe class NativeMethods
    {
        /// <summary>
        /// Makes an unnamed mutex with default security (the service passes 0 for both), owned
        /// by the calling thread when initialOwner is nonzero, and returns its handle.
        /// </summary>
        internal static void* CreateMutexW(int securityAttributes, int initialOwner, int name)
        {
            var mutex = new Mutex(initialOwner != 0);
            return GCHandle.ToIntPtr(GCHandle.Alloc(mutex)).ToPointer();
        }

        /// <summary>Closes a handle made by CreateMutexW; returns nonzero on success, as the Win32 call does.</summary>
        internal static int CloseHandle(void* handle)
        {
            GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(handle));
            ((IDisposable)gcHandle.Target).Dispose();
            gcHandle.Free();
            return 1;
        }

        internal static void FreeHGlobal(int* buffer)
        {
            Marshal.FreeHGlobal(new IntPtr(buffer));
        }
    }
}
