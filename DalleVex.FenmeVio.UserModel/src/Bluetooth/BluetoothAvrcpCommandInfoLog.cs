/*
 * Exposes a logged list of AVRCP commands, filtered on every read by the Filter value held in the
 * shared statebase settings. The constructor adds the given entries to a private list.
 * Enumeration, Count, the indexer and Save each rebuild the filtered view through GetFilteredList,
 * so their results follow the current Filter and not a cached copy. Clear empties both the
 * statebase log and the private list, and most members run their work inside
 * InvokeServices.DoInvoke.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Statebase.Statevars.Concrete;
using DalleVex.Om.RealTimeComm;

namespace DalleVex.FenmeVio.UserModel.Bluetooth
{
	public class BluetoothAvrcpCommandInfoLog : MarshalByRefObject, IBluetoothAvrcpCommandInfoLog
	{
		readonly List<BluetoothAvrcpCommandInfo> _values  = new List<BluetoothAvrcpCommandInfo>();

		public BluetoothAvrcpCommandInfoLog(IEnumerable<BluetoothAvrcpCommandInfo> values)
		{
			foreach (var value in values)
			{
				_values.InsertItemInOrder(value);
			}
		}

		private List<IBluetoothAvrcpCommandInfo> GetFilteredList()
		{
			var result = new List<IBluetoothAvrcpCommandInfo>();
			foreach (var item in _values)
			{
				// Filter is read again for each item from the statebase. With an empty list
				// nothing is read, and an unknown filter value throws only when at least one entry
				// exists.
				switch (Filter)
				{
					case BluetoothAvrcpCommandInfoFilter.None:
						result.Add(item);
						break;
					case BluetoothAvrcpCommandInfoFilter.GpCommands:
						if (item.DisplayType == (BluetoothAvrcpCommandInfoDisplayType.GeneralPurposeCommandType10))
						{
							result.Add(item);
						}
						break;
					case BluetoothAvrcpCommandInfoFilter.PassThroughCommands:
						if (item.DisplayType == (BluetoothAvrcpCommandInfoDisplayType.OperationIdType))
						{
							result.Add(item);
						}
						break;
					default:
						throw new ArgumentException("filter");
				}
			}
			return result;
		}

		public IEnumerator GetEnumerator()
		{
			return InvokeServices.DoInvoke(() => new TelviRixListEnumerator<IBluetoothAvrcpCommandInfo>(GetFilteredList()));
		}

		public int Count
		{
			get { return InvokeServices.DoInvoke(() => GetFilteredList().Count); }
		}

		public IBluetoothAvrcpCommandInfo this[int index]
		{
			// The index is checked against the filtered count, not the full log, so the same index
			// can point to a different entry after Filter changes.
			get { return InvokeServices.DoInvoke(() => { var filteredList = GetFilteredList(); UserModelUtils.CheckRange(index, filteredList.Count); return filteredList[index];}); }
		}

		public BluetoothAvrcpCommandInfoFilter Filter
		{
			get { return InvokeServices.DoInvoke(() => OmManager.Instance.Statebase.Bluetooth.AvrcpSettings.Filter.Value); }
			set { InvokeServices.DoInvoke(() => OmManager.Instance.Statebase.Bluetooth.AvrcpSettings.Filter.Value = value); }
		}

		public void Clear()
		{
			InvokeServices.DoInvoke(() =>
			{
				OmManager.Instance.Statebase.Bluetooth.AvrcpSettings.ClearCommandsLog();
				_values.Clear();
			});
		}

		public void Save(string fileName, bool appendIfExists)
		{
			InvokeServices.DoInvoke(() =>
			{
				using (var streamWriter = new StreamWriter(fileName, appendIfExists))
				{
					if (appendIfExists)
					{
						streamWriter.BaseStream.Position = streamWriter.BaseStream.Length;
					}

					foreach (var command in GetFilteredList())
					{
						// Each line holds date, time, direction, command and modifier; the ff
						// format keeps hundredths, so 14:05:09.123 is written as 14:05:09.12.
						streamWriter.WriteLine("{0}, {1}, {2}, {3}, {4}", command.Timestamp.ToShortDateString(),
							command.Timestamp.ToString(@"HH:mm:ss.ff"),
							command.IsReceived ? ResourceService.GetString(BluetoothAtCommandInfoType.Received) : ResourceService.GetString(BluetoothAtCommandInfoType.Transmitted),
							command.Command, command.Modifier);
					}
				}
			});
		}
	}
}
