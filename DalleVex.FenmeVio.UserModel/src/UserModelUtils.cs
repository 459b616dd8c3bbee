/*
 * Range checks that throw APException with the index_out_of_range error and put the index and the
 * allowed bounds in the message, plus a MAC address parser that returns the address without
 * separators.
 */
using System.Text.RegularExpressions;
using DalleVex.API;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel
{
   public static class UserModelUtils
   {
      static APException CreateIndexOutOfRangeException(int index, int maxValue)
      {
         return CreateIndexOutOfRangeException(index, 0, maxValue);
      }

      static APException CreateIndexOutOfRangeException(int index, int minValue, int maxValue)
      {
         return new APException(
             $"{APError.index_out_of_range.ToResourceString()} (index = {index}, min={minValue}, max={maxValue})",
             APError.index_out_of_range);
      }

      /// <summary>
      /// Both bounds are inclusive: with min 1 and max 3, the indexes 1, 2 and 3 pass.
      /// </summary>
      public static void CheckRange(int index, int min, int max)
      {
         if (index < min || index > max)
            throw CreateIndexOutOfRangeException(index, min, max);
      }
      /// <summary>
      /// With count above 1 the index must lie between 0 and count-1, and offset is ignored. With
      /// count 1 or less only an index equal to offset passes; for example, offset 2 with count 1
      /// accepts only 2.
      /// </summary>
      public static void CheckRangeWithOffset(int index, int offset, int count)
      {
         if (count > 1)
         {
            CheckRange(index, count);
         }
         else
         {
            if (index != offset)
               throw CreateIndexOutOfRangeException(index, offset, offset);
         }
      }

      public static void CheckRange(int index, int count)
      {
         // A count of 4 accepts 0 to 3, and index 4 throws with max=3 in the message; a count of 0
         // rejects every index.
         if (index < 0 || index >= count) throw CreateIndexOutOfRangeException(index, count - 1);
      }

      /// <summary>
      /// Matches six hex pairs, where each pair after the first may be preceded by one - or :.
      /// </summary>
      static readonly Regex MacAddressRegex = new Regex(@"^([0-9A-Fa-f]{2})([-:]{0,1}([0-9A-Fa-f]{2})){5}$",
         RegexOptions.Compiled);

      public static bool TryParseMacAddress(string macAddress, out string cleanMacAddress)
      {
         cleanMacAddress = null;

         if (string.IsNullOrWhiteSpace(macAddress))
            return false;

         var match = MacAddressRegex.Match(macAddress);
         if (!match.Success)
            return false;

         // Removes the separators and keeps the letter case, so "00-1a-2B-3C-4D-5E" yields
         // "001a2B3C4D5E".
         cleanMacAddress = Regex.Replace(match.Value, "[-:]", "");

         return true;
      }
   }
}
