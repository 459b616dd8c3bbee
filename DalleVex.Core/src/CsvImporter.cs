using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DalleVex.Core
{
    /// <summary>Reads CSV text: fields split on a separator, quoted fields with doubled quotes.</summary>
    public static class CsvImporter
    {
        /// <summary>The fields of each line. A quoted field may hold the separator and "" for a quote.</summary>
        public static IEnumerable<IEnumerable<string>> Parse(IEnumerable<string> lines, string separator)
        {
            foreach (string line in lines)
            {
                yield return SplitLine(line, separator);
            }
        }

        /// <summary>
        /// Whether a file is CSV text rather than a workbook: it is neither a zip package (.xlsx)
        /// nor a compound document (.xls) and holds no NUL bytes at its start.
        /// </summary>
        public static bool TryParseCsv(string fileName)
        {
            var head = new byte[512];
            int read;
            using (Stream s = File.OpenRead(fileName))
            {
                read = s.Read(head, 0, head.Length);
            }
            if (read >= 4 && head[0] == 0x50 && head[1] == 0x4B && head[2] == 3 && head[3] == 4)
            {
                return false;
            }
            if (read >= 4 && head[0] == 0xD0 && head[1] == 0xCF && head[2] == 0x11 && head[3] == 0xE0)
            {
                return false;
            }
            for (int i = 0; i < read; i++)
            {
                if (head[i] == 0)
                {
                    return false;
                }
            }
            return true;
        }

        private static List<string> SplitLine(string line, string separator)
        {
            var fields = new List<string>();
            var field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (quoted)
                {
                    if (c == '"' && i + 1 < line.Length && line[i + 1] == '"')
                    {
                        field.Append('"');
                        i++;
                    }
                    else if (c == '"')
                    {
                        quoted = false;
                    }
                    else
                    {
                        field.Append(c);
                    }
                }
                else if (c == '"' && field.Length == 0)
                {
                    quoted = true;
                }
                else if (string.CompareOrdinal(line, i, separator, 0, separator.Length) == 0)
                {
                    fields.Add(field.ToString());
                    field.Clear();
                    i += separator.Length - 1;
                }
                else
                {
                    field.Append(c);
                }
            }
            fields.Add(field.ToString());
            return fields;
        }
    }
}
