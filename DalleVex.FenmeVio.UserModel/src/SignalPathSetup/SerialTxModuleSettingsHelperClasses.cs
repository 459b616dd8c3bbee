/*
 * Helpers for the serial transmitter settings. An extension maps each SerialDataLine slot to the
 * zero-based index of its selector and throws an API error for any other value. A bool setting
 * subclass shows single or multiple data-line text.
 */
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Serialization;
using DalleVex.FenmeVio.UserModel.Settings;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Om.Common;
namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    internal static class SerialDataLineExtensions
    {
        public static int ToInt(this SerialDataLine dataLine)
        {
            switch (dataLine)
            {
                case SerialDataLine.Slot1: return 0;
                case SerialDataLine.Slot2: return 1;
                case SerialDataLine.Slot3: return 2;
                case SerialDataLine.Slot4: return 3;
            }
            throw ApiExtensions.MakeException(APError.SerialDataLineUnknown);
        }
    }

    class DataLineSetting : BoolSetting
    {
        public DataLineSetting(IBoolKind_ReadWrite sv) : base(sv)
        {
        }

        public override string Text
        {
            get
            {
                // A true value shows the single-data-line text, and false shows the
                // multiple-data-lines text.
                return (!Value) ? UserModelResources.SerialMultipleDataLines : UserModelResources.SerialSingleDataLine;
            }
        }
    }
}
