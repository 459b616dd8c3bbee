/*
 * Converts between the two-valued TelviRixInputSelection and a zero-based channel index, mapping
 * Left to 0 and Right to 1 in both directions so the two methods round-trip. Any other enum value,
 * or any index other than 0 or 1, such as 2 or -1, throws the API BadArgument exception.
 */
using DalleVex.API;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public static class InputExtensions
    {
        public static int ToIndex(this TelviRixInputSelection input)
        {
            switch (input)
            {
                case TelviRixInputSelection.Left:
                    return 0;
                case TelviRixInputSelection.Right:
                    return 1;
                default:
                    throw DalleVex.API.ApiExtensions.MakeException(APError.BadArgument);
            }
        }

        public static TelviRixInputSelection ToInputSelection(this int index)
        {
            switch (index)
            {
                case 0:
                    return TelviRixInputSelection.Left;
                case 1:
                    return TelviRixInputSelection.Right;
                default:
                    throw DalleVex.API.ApiExtensions.MakeException(APError.BadArgument);
            }
        }
    }
}
