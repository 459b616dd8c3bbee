using System;
using System.IO;
using System.IO.MemoryMappedFiles;

namespace DalleVex.Core
{
    /// <summary>
    /// Named memory shared between processes, here between a running instance of the program and
    /// a second start: the first instance writes its window handle and port, the second reads them.
    /// </summary>
    public sealed class MemoryMappedFile : IDisposable
    {
        public enum FileAccess
        {
            ReadOnly,
            ReadWrite
        }

        private readonly System.IO.MemoryMappedFiles.MemoryMappedFile _map;
        private readonly MemoryMappedViewAccessor _view;

        private MemoryMappedFile(System.IO.MemoryMappedFiles.MemoryMappedFile map, FileAccess access)
        {
            _map = map;
            _view = map.CreateViewAccessor(0, 0, access == FileAccess.ReadWrite ? MemoryMappedFileAccess.ReadWrite : MemoryMappedFileAccess.Read);
        }

        /// <summary>Creates the named memory of the size in bytes, or opens it when it exists.</summary>
        public static MemoryMappedFile Create(string name, FileAccess access, int size)
        {
            var map = System.IO.MemoryMappedFiles.MemoryMappedFile.CreateOrOpen(name, size,
                access == FileAccess.ReadWrite ? MemoryMappedFileAccess.ReadWrite : MemoryMappedFileAccess.Read);
            return new MemoryMappedFile(map, access);
        }

        /// <summary>Opens named memory that another process created; null when there is none.</summary>
        public static MemoryMappedFile OpenExisting(string name, FileAccess access)
        {
            try
            {
                var map = System.IO.MemoryMappedFiles.MemoryMappedFile.OpenExisting(name,
                    access == FileAccess.ReadWrite ? MemoryMappedFileRights.ReadWrite : MemoryMappedFileRights.Read);
                return new MemoryMappedFile(map, access);
            }
            catch (FileNotFoundException)
            {
                return null;
            }
        }

        /// <summary>The handle at the start of the named memory; zero when the memory does not exist.</summary>
        public static IntPtr ReadIntPtrFromSharedMemory(string name)
        {
            using (MemoryMappedFile file = OpenExisting(name, FileAccess.ReadOnly))
            {
                return file?.ReadIntPtr() ?? IntPtr.Zero;
            }
        }

        /// <summary>A handle is kept in 8 bytes, so 32-bit and 64-bit processes read each other's.</summary>
        public IntPtr ReadIntPtr() => new IntPtr(_view.ReadInt64(0));

        public void WriteIntPtr(IntPtr value)
        {
            _view.Write(0, value.ToInt64());
            _view.Flush();
        }

        public int ReadInt() => _view.ReadInt32(0);

        public void WriteInt(int value)
        {
            _view.Write(0, value);
            _view.Flush();
        }

        public void WriteInts(int[] values)
        {
            _view.WriteArray(0, values, 0, values.Length);
            _view.Flush();
        }

        public void Dispose()
        {
            _view.Dispose();
            _map.Dispose();
        }
    }
}
