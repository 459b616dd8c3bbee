using System;
using System.IO;
using System.Linq;

namespace DalleVex.Om.PpcLib
{
    /// <summary>
    /// A firmware image that the program carries for a module of the instrument: a file
    /// MODULE_VERSION.bin in the Firmware folder beside this assembly (the main module is MAIN, the
    /// boot loader BOOT0). A module whose version differs from its image's needs the image written.
    /// </summary>
    public class FirmwareImage
    {
        public const string MainModule = "MAIN";
        public const string BootModule = "BOOT0";

        private FirmwareImage(string module, string version, string path)
        {
            Module = module;
            Version = version;
            Path = path;
        }

        public string Module { get; }
        public string Version { get; }
        public string Path { get; }

        /// <summary>The folder the images are read from.</summary>
        public static string Folder => System.IO.Path.Combine(
            System.IO.Path.GetDirectoryName(typeof(FirmwareImage).Assembly.Location) ?? string.Empty, "Firmware");

        /// <summary>Every image the program carries.</summary>
        public static FirmwareImage[] All()
        {
            if (!Directory.Exists(Folder))
            {
                return new FirmwareImage[0];
            }
            return Directory.GetFiles(Folder, "*.bin")
                .Select(f => System.IO.Path.GetFileNameWithoutExtension(f))
                .Where(name => name.IndexOf('_') > 0)
                .Select(name => new FirmwareImage(name.Substring(0, name.IndexOf('_')).ToUpperInvariant(),
                    name.Substring(name.IndexOf('_') + 1), System.IO.Path.Combine(Folder, name + ".bin")))
                .ToArray();
        }

        /// <summary>The image for a module; null when the program carries none.</summary>
        public static FirmwareImage Find(string module)
        {
            return All().FirstOrDefault(i => string.Equals(i.Module, module, StringComparison.OrdinalIgnoreCase));
        }

        public byte[] Read()
        {
            return File.ReadAllBytes(Path);
        }
    }
}
