/*
 * Wraps one BluetoothAtCommandInfo record read-only, passing through its timestamp and command
 * text, mapping IsReceived to Received or Sent, and formatting the timestamp as short date and
 * short time strings; it implements ITimestampedItem so the log can handle it as one.
 */
using System;
using DalleVex.Core;
using DalleVex.API;
using DalleVex.Om.RealTimeComm;

namespace DalleVex.FenmeVio.UserModel.Bluetooth
{
    public class BluetoothAtCommandInfoModel : MarshalByRefObject, IBluetoothAtCommandInfo, ITimestampedItem
    {
        private readonly BluetoothAtCommandInfo _info;

        public BluetoothAtCommandInfoModel(BluetoothAtCommandInfo info)
        {
            _info = info;
        }

        public DateTime Timestamp => _info.Timestamp;

        public BluetoothAtCommandInfoType CommandType => _info.IsReceived ? BluetoothAtCommandInfoType.Received : BluetoothAtCommandInfoType.Sent;

        public string Date => _info.Timestamp.ToShortDateString();

        public string Time => _info.Timestamp.ToShortTimeString();

        public string Command => _info.Command;
    }
}
