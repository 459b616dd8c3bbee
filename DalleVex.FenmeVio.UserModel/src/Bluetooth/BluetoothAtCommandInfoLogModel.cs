/*
 * Holds the Bluetooth AT command log as a list of read-only command models, filled once in the
 * constructor through InsertItemInOrder and read by index, count and enumeration. Every public
 * member runs its work inside InvokeServices.DoInvoke. Clear empties both the state-base log and
 * this list, and Save writes the list to a comma-separated text file with one line per command.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Core;
using DalleVex.Om.RealTimeComm;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel.Bluetooth
{
    public class BluetoothAtCommandInfoLogModel : MarshalByRefObject, IBluetoothAtCommandInfoLog, IEnumerable
    {
        private readonly List<BluetoothAtCommandInfoModel> _commands = new List<BluetoothAtCommandInfoModel>();

        public BluetoothAtCommandInfoLogModel(IEnumerable<BluetoothAtCommandInfo> commands)
        {
            foreach (var item in commands)
            {
                // CreateModel wraps each item as it is inserted, and it casts back to
                // BluetoothAtCommandInfo, so only that type may be passed in.
                _commands.InsertItemInOrder(item, CreateModel);
            }
        }

        private static BluetoothAtCommandInfoModel CreateModel(ITimestampedItem baseItem)
        {
            return new BluetoothAtCommandInfoModel((BluetoothAtCommandInfo) baseItem);
        }

        public IEnumerator GetEnumerator()
        {
            return InvokeServices.DoInvoke(new InvokeServices.MethodInvoke<TelviRixListEnumerator<BluetoothAtCommandInfoModel>>(() =>
            {
                return new TelviRixListEnumerator<BluetoothAtCommandInfoModel>(_commands);
            }));
        }

        public int Count => InvokeServices.DoInvoke(new InvokeServices.MethodInvoke<int>(() =>
        {
            return _commands.Count;
        }));
        public IBluetoothAtCommandInfo this[int index]
        {
            get
            {
                return InvokeServices.DoInvoke(new InvokeServices.MethodInvoke<BluetoothAtCommandInfoModel>(() =>
                {
                    UserModelUtils.CheckRange(index, _commands.Count);
                    return _commands[index];

                }));
            }
        }

        /// <summary>
        /// The state-base log is cleared before the local list, so both views of the log end up
        /// empty.
        /// </summary>
        public void Clear()
        {
            InvokeServices.DoInvoke(new InvokeServices.MethodInvoke2(() =>
            {
                // Delete the Om Data
                OmManager.Instance.Statebase.Bluetooth.ClearAtCommands();//Clears log
                _commands.Clear();

            }));
        }

        public void Save(string fileName, bool appendIfExists)
        {
            InvokeServices.DoInvoke(new InvokeServices.MethodInvoke2(() =>
            {
                using (var file = new StreamWriter(fileName, appendIfExists))
                {
                    if (appendIfExists)
                    {
                        file.BaseStream.Position = file.BaseStream.Length;
                    }
                    foreach (var cmdLog in _commands)
                    {

                        // Each line holds the short date, the 24-hour time with hundredths (for
                        // example 14:03:07.25), the text ResourceService returns for the command
                        // type, and the raw command, separated by a comma and a space.
                        file.WriteLine("{0}, {1}, {2}, {3}",
                            cmdLog.Timestamp.ToShortDateString(),
                            cmdLog.Timestamp.ToString("HH:mm:ss.ff"),
                            ResourceService.GetString(cmdLog.CommandType),
                            cmdLog.Command);
                    }
                }
            }));
        }
    }
}
