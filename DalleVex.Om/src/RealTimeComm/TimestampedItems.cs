using System;
using System.Collections.Generic;

namespace DalleVex.Om.RealTimeComm
{
    /// <summary>An item the instrument reports with the time it happened (a logged command, an event).</summary>
    public interface ITimestampedItem
    {
        DateTime Timestamp { get; }
    }

    /// <summary>One AT command of the Bluetooth module's log: when, what, and whether it was received or sent.</summary>
    public class BluetoothAtCommandInfo : ITimestampedItem
    {
        public BluetoothAtCommandInfo(DateTime timestamp, string command, bool isReceived)
        {
            Timestamp = timestamp;
            Command = command;
            IsReceived = isReceived;
        }

        public DateTime Timestamp { get; }
        public string Command { get; }
        public bool IsReceived { get; }
    }

    /// <summary>
    /// One AVRCP command of the Bluetooth module's log: when, which command (a pass-through
    /// operation or a general purpose command) with its modifier, and whether it was received or sent.
    /// </summary>
    public class BluetoothAvrcpCommandInfo : MarshalByRefObject, ITimestampedItem, DalleVex.API.IBluetoothAvrcpCommandInfo
    {
        public BluetoothAvrcpCommandInfo(DateTime timestamp, string command, string modifier, bool isReceived, DalleVex.API.BluetoothAvrcpCommandInfoDisplayType displayType)
        {
            Timestamp = timestamp;
            Command = command;
            Modifier = modifier ?? string.Empty;
            IsReceived = isReceived;
            DisplayType = displayType;
        }

        public DateTime Timestamp { get; }
        public string Command { get; }
        public string Modifier { get; }
        public bool IsReceived { get; }
        public DalleVex.API.BluetoothAvrcpCommandInfoDisplayType DisplayType { get; }
    }

    public static class TimestampedItemListExtensions
    {
        /// <summary>
        /// Inserts the model that <paramref name="create"/> makes of <paramref name="item"/> where
        /// it keeps the list in timestamp order (after items of the same time).
        /// </summary>
        public static void InsertItemInOrder<T>(this List<T> list, ITimestampedItem item, Func<ITimestampedItem, T> create)
            where T : ITimestampedItem
        {
            list.Insert(IndexAfter(list, item.Timestamp), create(item));
        }

        /// <summary>Inserts an item where it keeps the list in timestamp order (after items of the same time).</summary>
        public static void InsertItemInOrder<T>(this List<T> list, T item)
            where T : ITimestampedItem
        {
            list.Insert(IndexAfter(list, item.Timestamp), item);
        }

        private static int IndexAfter<T>(List<T> list, DateTime timestamp)
            where T : ITimestampedItem
        {
            int index = list.Count;
            while (index > 0 && list[index - 1].Timestamp > timestamp)
            {
                index--;
            }
            return index;
        }
    }
}

namespace DalleVex.Om.RealTimeComm
{
    /// <summary>The instrument modules that read TEDS transducers.</summary>
    public enum TedsScanModule
    {
        /// <summary>The microphone inputs of the TelviRix517.</summary>
        InternalMic,
        /// <summary>The TelviRix1701 accessory (ATA).</summary>
        Ata,
        /// <summary>A microphone power module.</summary>
        MicPowerModule,
    }
}
