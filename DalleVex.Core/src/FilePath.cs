using System;
using System.IO;
using System.Linq;

namespace DalleVex.Core
{
    /// <summary>The program's file types and folders, and checks of file names.</summary>
    public static class FilePath
    {
        /// <summary>The files the program writes and reads. Members sharing a value are other names of one type.</summary>
        public enum FileType
        {
            /// <summary>A project (package).</summary>
            ProjectFile,
            All = ProjectFile,
            TelvirixPreferredFile = ProjectFile,
            /// <summary>A project in the older plain XML form.</summary>
            TelvirixDeprecatedFile,
            ProjectTemplate,
            Template = ProjectTemplate,
            SwitcherSettings,
            OUT_SWITCHER = SwitcherSettings,
            BaseSwitcherSettings,
            IN_SWITCHER = BaseSwitcherSettings,
            PsioRxSettings,
            Psio1Tx,
            DsioRxSettings,
            DsioTx,
            ProgrammableSerialRx,
            SerialReceiver = ProgrammableSerialRx,
            ProgrammableSerialTx,
            SerialTxFile = ProgrammableSerialTx,
            TraceStyleCycles
        }

        /// <summary>The extension of a file type, without the dot.</summary>
        public static string GetFileExtension(FileType type)
        {
            switch (type)
            {
                case FileType.ProjectFile:
                    return "approjx";
                case FileType.TelvirixDeprecatedFile:
                    return "approj";
                case FileType.ProjectTemplate:
                    return "approjt";
                case FileType.SwitcherSettings:
                    return "apxswo";
                case FileType.BaseSwitcherSettings:
                    return "apxswi";
                case FileType.PsioRxSettings:
                    return "psiorx";
                case FileType.Psio1Tx:
                    return "psiotx";
                case FileType.DsioRxSettings:
                    return "dsiorx";
                case FileType.DsioTx:
                    return "dsiotx";
                case FileType.ProgrammableSerialRx:
                    return "apxsrx";
                case FileType.ProgrammableSerialTx:
                    return "apxstx";
                case FileType.TraceStyleCycles:
                    return "apxtsc";
                default:
                    throw new ArgumentOutOfRangeException(nameof(type));
            }
        }

        /// <summary>
        /// A folder of the program's data under the user's application data (created when
        /// missing); an empty name gives the program's data folder itself.
        /// </summary>
        public static string GetApplicationDataPath(string subFolder)
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FenmeVio");
            if (!string.IsNullOrEmpty(subFolder))
            {
                path = Path.Combine(path, subFolder);
            }
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>The text with the characters a file name cannot hold left out.</summary>
        public static string StripInvalidFileChars(this string name)
        {
            char[] invalid = Path.GetInvalidFileNameChars();
            return new string((name ?? string.Empty).Where(c => !invalid.Contains(c)).ToArray());
        }

        /// <summary>
        /// The file name with the characters a file name cannot hold replaced by '_', and trimmed;
        /// the folder of a path (up to its last separator) is kept as it is, as SaveFile hands a
        /// whole path.
        /// </summary>
        public static string GetCleanFileName(string name)
        {
            name = name ?? string.Empty;
            int folderEnd = name.LastIndexOfAny(new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar }) + 1;
            char[] invalid = Path.GetInvalidFileNameChars();
            return name.Substring(0, folderEnd) + new string(name.Substring(folderEnd).Select(c => invalid.Contains(c) ? '_' : c).ToArray()).Trim();
        }

        /// <summary>Whether the text can name a file: not empty, no invalid characters, not only dots and spaces.</summary>
        public static bool IsValidFilename(string name)
        {
            return !string.IsNullOrWhiteSpace(name) && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && name.Trim('.', ' ').Length > 0;
        }
    }
}
