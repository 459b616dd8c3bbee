/*
 * Keeps a name/value list describing the connected Bluetooth device and its links, for display as
 * a grid or for reading one field at a time. The constructor subscribes to the Bluetooth object's
 * MonitorItemsChanged event and fills the list once. Each later change clears and rebuilds the
 * whole list, then raises PropertyChanged for MonitorItems. GetGridData, FieldCount, GetFieldName
 * and GetFieldValue all read the same _items collection, so an index is only meaningful until the
 * next rebuild. Dispose detaches the handler.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Common;
using DalleVex.Core;
using Utils = DalleVex.Common.InvokeServices;

namespace DalleVex.FenmeVio.UserModel.Monitors
{
    public class BluetoothMonitorModel : SignalMonitorModelBase, IBluetoothMonitor 
    {
        private const string MonitorGuid = "{1789289F-AA37-4D5F-B1D7-D20166A0CB27}";
        private readonly ObservableCollection<BluetoothMonitorItem> _items;
        /// <summary>
        /// Holds every BluetoothLinkStatusField value in the order Enum.GetValues returns them; it
        /// is shared by all instances and sets the order of the status rows listed under each link.
        /// </summary>
        private static readonly List<BluetoothLinkStatusField> StatusFields;
        private readonly BluetoothKind _bluetooth;

        static BluetoothMonitorModel()
        {
            StatusFields = new List<BluetoothLinkStatusField>();
            foreach(BluetoothLinkStatusField field in System.Enum.GetValues(typeof(BluetoothLinkStatusField)))
            {
                StatusFields.Add(field);
            }
        }
        /// <summary>
        /// The list is filled right away, so callers see rows before any change event has fired.
        /// </summary>
        internal BluetoothMonitorModel(BluetoothKind bluetooth) : base(UserModelResources.SignalMonitor_Bluetooth, PreferencesType.Signal)
        {
            _bluetooth = bluetooth;
            _items = new ObservableCollection<BluetoothMonitorItem>();
            _bluetooth.MonitorItemsChanged += ItemsList_ValueChanged;
            UpdateItemsList();
            
        }

        protected override IEnumerable<string> Guids { get { yield return MonitorGuid; } }

        public bool AtCommandsLogEnabled { get { return _bluetooth.AtCommandsEnabled; } }

        /// <summary>
        /// Removing the handler stops _bluetooth from keeping this model alive and from triggering
        /// rebuilds after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _bluetooth.MonitorItemsChanged -= ItemsList_ValueChanged;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Copies the current rows into a rectangular array, with the name in column 0 and the
        /// value in column 1; with no device this gives a 5 by 2 array, and an empty list gives 0
        /// by 2.
        /// </summary>
        public object[,] GetGridData()
        {
            var data = new object[_items.Count, 2];
            for (var i = 0; i < _items.Count; i++)
            {
                data[i, 0] = _items[i].Name;
                data[i, 1] = _items[i].Value;
            }
            return data;
        }

        public IEnumerable<BluetoothMonitorItem> MonitorItems { get { return _items; } }

        private void ItemsList_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateItemsList();

        }
        /// <summary>
        /// With no device, exactly five rows are added, each valued as not applicable. With a
        /// device, three device rows come first. Then, for each link, there is a connected row if
        /// its protocol is not None, followed by one row for each status field the link reports.
        /// </summary>
        private void UpdateItemsList()
        {
            var device = _bluetooth.ConnectedDevice.Value;
            _items.Clear();
            var na = ResourceService.ToResourceString(ResourceString.NotApplicable);
            if (device == null)
            {
                _items.Add(new BluetoothMonitorItem(UserModelResources.BluetoothMonitor_DeviceName, na));
                _items.Add(new BluetoothMonitorItem(UserModelResources.BluetoothMonitor_DeviceAddress, na));
                _items.Add(new BluetoothMonitorItem(UserModelResources.BluetoothMonitor_LinkKey, na));
                _items.Add(new BluetoothMonitorItem(ResourceService.GetString(BluetoothLinkStatusField.AvrcpVersion), na));
                _items.Add(new BluetoothMonitorItem(ResourceService.GetString(BluetoothLinkStatusField.A2dpVersion), na));
            }
            else
            {
                _items.Add(new BluetoothMonitorItem(UserModelResources.BluetoothMonitor_DeviceName, device.FriendlyName));
                _items.Add(new BluetoothMonitorItem(UserModelResources.BluetoothMonitor_DeviceAddress, device.Addr.ToString()));
                _items.Add(new BluetoothMonitorItem(UserModelResources.BluetoothMonitor_LinkKey, device.LinkKey));

                foreach (var link in _bluetooth.ConnectedState.Value)
                {
					// Null entries in ConnectedState add no rows.
					if (link != null)
					{
                    	if (link.Protocol != BluetoothProtocol.None)
                    	{
                        	_items.Add(new BluetoothMonitorItem(link.ToString(), UserModelResources.ConnectedToHw));
                    	}
                    	// Walking the shared StatusFields list, rather than whatever the link
                    	// holds, keeps the row order the same for every link.
                    	foreach (var field in StatusFields)
                    	{
                        	if (link.HasStatusValue(field))
                        	{
                            	var n = ResourceService.GetString(field);
                            	string v;
                            	// Wanted to avoid language specific types in core/Resource Model, so convert
                            	if (field == BluetoothLinkStatusField.IndicatedBitsPerSec || field == BluetoothLinkStatusField.DefaultBitsPerSec)
                            	{
                                	// Both rate fields are passed as doubles with Unit.Bps as both
                                	// source and display unit; all other fields use the link's own
                                	// string.
                                	v = UnitServices.GetString(ReferencedValues.Empty, (double)link[field], Unit.Bps, Unit.Bps);
                            	}
                            	else
                            	{
                                	v = link.GetStatusValue(field);
                            	}
                            	_items.Add(new BluetoothMonitorItem(n, v));
                        	}
                    	}
					}
                }
            }
            // Raised once after the full rebuild, not per row, so a listener sees the finished
            // list.
            OnPropertyChanged("MonitorItems");
        }

        /// <summary>
        /// One displayed row with a label and a text value; each setter raises PropertyChanged with
        /// its own property name through CallerMemberName.
        /// </summary>
        public class BluetoothMonitorItem : INotifyPropertyChanged
        {
            private string _name;
            private string _value;

            public BluetoothMonitorItem(string name, string value)
            {
                Name = name;
                Value = value;
            }

            public string Name
            {
                get => _name;
                set
                {
                    _name = value;
                    OnPropertyChanged();
                }
            }

            public string Value
            {
                get => _value;
                set
                {
                    _value = value;
                    OnPropertyChanged();
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Reports the count of the list as it is when DoInvoke runs the read.
        /// </summary>
        public int FieldCount => Utils.DoInvoke(() =>
        {
            return _items.Count;
        });

        /// <summary>
        /// fieldIndex should lie between 0 and FieldCount minus 1 of the current list; the
        /// collection's indexer throws ArgumentOutOfRangeException outside that range.
        /// </summary>
        public string GetFieldName(int fieldIndex) => Utils.DoInvoke(() =>
        {
            UserModelUtils.CheckRange(0, _items.Count);
            return _items[fieldIndex].Name;
        });

        public string GetFieldValue(int fieldIndex) => Utils.DoInvoke(() =>
        {
            UserModelUtils.CheckRange(0, _items.Count);
            return _items[fieldIndex].Value;
        });
        /// <summary>
        /// The new modifier hides the base class event of the same name, so only handlers attached
        /// through a BluetoothMonitorModel reference get the notifications raised below.
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the delegate to a local means a handler removed on another thread between
            // the null check and the call cannot cause a null dereference.
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
