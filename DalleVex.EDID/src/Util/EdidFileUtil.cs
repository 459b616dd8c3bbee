using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using DalleVex.API;

namespace DalleVex.EDID.Util
{
    /// <summary>
    /// EDID files: the raw bytes, or the bytes as hex text (pairs of hex digits separated by white
    /// space, 16 a line).
    /// </summary>
    public static class EdidFileUtil
    {
        /// <summary>
        /// Reads a file that starts with the zero byte of the EDID header as raw bytes, any other file as
        /// hex text.
        /// </summary>
        public static byte[] Read(string fileName)
        {
            byte[] raw;
            try
            {
                raw = File.ReadAllBytes(fileName);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                throw APError.EDID_OPEN_SAVE_FILE.MakeException(e);
            }
            if (raw.Length > 0 && raw[0] == 0x00)
            {
                return raw;
            }
            string[] pairs = Encoding.ASCII.GetString(raw).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            var bytes = new byte[pairs.Length];
            for (int i = 0; i < pairs.Length; i++)
            {
                if (!byte.TryParse(pairs[i], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out bytes[i]))
                {
                    throw APError.InvalidEdidFile.MakeException();
                }
            }
            if (bytes.Length == 0 || bytes.Length % EdidBytes.BlockLength != 0)
            {
                throw APError.InvalidFileSizeForEdid.MakeException();
            }
            return bytes;
        }

        public static void Write(byte[] bytes, Edid.SaveFileType fileType, string fileName)
        {
            if (fileType == Edid.SaveFileType.Binary)
            {
                File.WriteAllBytes(fileName, bytes);
                return;
            }
            var text = new StringBuilder();
            for (int i = 0; i < bytes.Length; i += 16)
            {
                text.AppendLine(string.Join(" ", bytes.Skip(i).Take(16).Select(b => b.ToString("X2"))));
            }
            File.WriteAllText(fileName, text.ToString());
        }
    }
}
