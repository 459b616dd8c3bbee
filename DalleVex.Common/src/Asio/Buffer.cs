using System;
using System.Runtime.InteropServices;

namespace DalleVex.Common.Asio
{
    /// <summary>
    /// One channel's host buffer: the two halves of an ASIO double buffer, laid out as the pair of
    /// buffer pointers the driver fills in, so a Buffer* can point into the driver's buffer info.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Buffer
    {
        public IntPtr Half0;
        public IntPtr Half1;

        /// <summary>The half that the driver's buffer switch names.</summary>
        public IntPtr Half(int doubleBufferIndex)
        {
            return doubleBufferIndex == 0 ? Half0 : Half1;
        }
    }
}
