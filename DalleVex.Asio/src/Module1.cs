using System;
using System.Runtime.InteropServices;

namespace DalleVex.Asio
{
    /// <summary>
    /// Module helpers of the ASIO host: COM for the driver, and the callback table that the driver
    /// calls the host through.
    /// </summary>
    public static unsafe class Module1
    {
        // The delegates behind the callback table, kept from the garbage collector while the driver holds their pointers.
        static Delegate[] _callbackDelegates;

        [DllImport("ole32.dll")]
        public static extern int CoInitialize(IntPtr reserved);

        [DllImport("ole32.dll")]
        public static extern void CoUninitialize();

        /// <summary>A callback table in native memory pointing at the given host functions.</summary>
        public static void* AllocCallbacks(ASIOBufferSwitch bufferSwitch, ASIOSampleRateDidChange sampleRateDidChange, ASIOMessage asioMessage)
        {
            _callbackDelegates = new Delegate[] { bufferSwitch, sampleRateDidChange, asioMessage };
            var callbacks = (ASIOCallbacks*)Marshal.AllocHGlobal(sizeof(ASIOCallbacks));
            callbacks->bufferSwitch = Marshal.GetFunctionPointerForDelegate(bufferSwitch);
            callbacks->sampleRateDidChange = Marshal.GetFunctionPointerForDelegate(sampleRateDidChange);
            callbacks->asioMessage = Marshal.GetFunctionPointerForDelegate(asioMessage);
            return callbacks;
        }

        public static void FreeCallbacks(void* callbacks)
        {
            Marshal.FreeHGlobal((IntPtr)callbacks);
            _callbackDelegates = null;
        }
    }
}
