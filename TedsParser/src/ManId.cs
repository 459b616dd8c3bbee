/*
 * Finds a manufacturer name for a numeric id by searching the manid.xdl text file in the TEDS
 * folder, or in an alternate folder. It returns Unknown when the file or the entry is missing.
 */
using System.IO;
using System.Text.RegularExpressions;

namespace TedsParser
{
    public class ManId
    {
        public static string LookupManName(int id,string alternateFilePath=null)
        {
            var folder = TedsUtils.GetTedsFolder();
            if(alternateFilePath != null)
            {
                folder = alternateFilePath;
            }
            var path = Path.Combine(folder, "manid.xdl");
            if (File.Exists(path))
            {
                //make specific regex for this
                var reg = string.Format("0x{0:X},", id) + "\\s+(.*)";
                var re = new Regex(reg, RegexOptions.IgnoreCase);
                var manList = File.ReadAllText(path);
                var m = re.Match(manList);
                if (m.Success)
                {
                    // A trailing carriage return from Windows line endings is removed from the
                    // captured name.
                    return m.Groups[1].Value.TrimEnd('\r');
                }
            }
            return "Unknown";
        }
    }
}
