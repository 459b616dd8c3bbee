/*
 * Presents one A2DP codec's settings kind, together with the collection that holds the shared
 * codec order, as a model for a settings view. Priority is the codec's display index. Setting it,
 * or calling MoveUp or MoveDown, reads the current order, moves this codec's entry and writes the
 * whole list back. Priority, the moves and Enabled run through InvokeServices.DoInvoke, while
 * IsEnabled touches the kind directly. Subclasses supply Description and use the static helpers to
 * treat enum values as bit flags.
 */
using DalleVex.API;
using DalleVex.BT;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.Statebase.Statevars.Concrete;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.FenmeVio.UserModel.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;

namespace DalleVex.FenmeVio.UserModel.Bluetooth
{
    public abstract class BluetoothCodecModel : MarshalByRefObject, IBluetoothCodecSettingsBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Read once from the kind in the constructor, so CodecType and Name use the type the kind
        /// had at that point.
        /// </summary>
        private readonly a2dp_codec_type _codecType;
        private readonly BluetoothCodecSettingsCollectionKind _settingsCollection;
        private readonly BluetoothCodecSettingsKind _settings;

        public abstract string Description { get; }

        protected BluetoothCodecModel(BluetoothCodecSettingsCollectionKind settingsCollection, BluetoothCodecSettingsKind settings)
        {
            this._codecType = settings.CodecType;
            this._settingsCollection = settingsCollection;
            this._settings = settings;
        }

        /// <summary>
        /// Has an event-handler signature and raises PropertyChanged for Description, so bound
        /// views re-read the text a subclass computes.
        /// </summary>
        protected void SettingsOnAnyValueChanged(object sender, EventArgs eventArgs)
        {
            this.OnPropertyChanged(nameof(this.Description));
        }

        /// <summary>
        /// True only for a Bluetooth 5.3 module; None and 5.2 give false, and any other module
        /// version throws.
        /// </summary>
        public bool NewSettingsVisible
        {
            get
            {
                switch (_settingsCollection.ModuleVersion)
                {
                    case BluetoothModuleVersion.None:
                    case BluetoothModuleVersion.Bluetooth52:
                        return false;
                    case BluetoothModuleVersion.Bluetooth53:
                        return true;
                    default:
                        throw new ArgumentException("version", "Unexpected Bluetooth Module");
                }
            }
        }

        /// <summary>
        /// Returns a new list on each call, filled by CollectionKind.CacheValues, which the cast
        /// makes reachable.
        /// </summary>
        public IEnumerable<StatebaseChange> CacheValues()
        {
            List<StatebaseChange> ret = new List<StatebaseChange>();
            ((CollectionKind)_settings).CacheValues(ret, null);
            return ret;
        }

        public bool AnyChanges(IEnumerable<StatebaseChange> changes)
        {
            return _settings.AnyChanges(changes);
        }

        /// <summary>
        /// Maps the stored codec type to the public enum; a value outside these five throws
        /// ArgumentOutOfRangeException, which Name also surfaces because it reads CodecType.
        /// </summary>
        public BluetoothA2dpCodec CodecType
        {
            get
            {
                switch (_codecType)
                {
                    case a2dp_codec_type.sbc:
                        return BluetoothA2dpCodec.Sbc;
                    case a2dp_codec_type.aac:
                        return BluetoothA2dpCodec.Aac;
                    case a2dp_codec_type.aptx:
                        return BluetoothA2dpCodec.AptX;
                    case a2dp_codec_type.aptx_hd:
                        return BluetoothA2dpCodec.AptXHD;
                    case a2dp_codec_type.aptx_ll:
                        return BluetoothA2dpCodec.AptXLL;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        public string Name
        {
            get { return ResourceService.GetString(CodecType); }
        }

        public bool IsEnabled
        {
            get { return _settings.Enabled.Value; }
            set { _settings.Enabled.Value = value; }
        }

        public bool IsEnabledActive
        {
            get { return _settings.Enabled.IsActive(); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the delegate first means that a subscriber removed after the null check
            // cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Sets or clears one flag bit in an enum variable and writes the result back. Example:
        /// current 5 and flag 2 with enabled true gives 7; current 5 and flag 4 with enabled false
        /// gives 1. Only APException is caught and reported; other exceptions reach the caller.
        /// </summary>
        protected static void UpdateSettingValue<T>(T flagValue, bool enabled, IEnumKind_ReadWrite<T> enumVar) where T: struct
        {
            try
            {
                // Unboxing to int works only when T's underlying type is int; any other underlying
                // type throws InvalidCastException here.
                int tmpValue = (int)((object)enumVar.Value);
                if (enabled)
                {
                    tmpValue |= (int)((object)flagValue);
                }
                else
                {
                    tmpValue &= ~(int)((object)flagValue);
                }
                enumVar.Value = (T)((object)tmpValue);
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
            }
        }

        /// <summary>
        /// Evaluates getChecked for each value of T, in the ascending order that Enum.GetValues
        /// returns, and pairs each result by index with that value's localized name for
        /// FormatRangeString.
        /// </summary>
        protected static string GetDescription<T>(Func<T, bool> getChecked) where T : struct
        {
            List<bool> checkedValues = new List<bool>();
            List<string> names = new List<string>();
            foreach (T val in Enum.GetValues(typeof(T)))
            {
                checkedValues.Add(getChecked(val));
                names.Add(ResourceService.GetString((Enum)(object)val));
            }
            return CoreUtils.FormatRangeString(checkedValues.ToArray(), i => names[i], ":");
        }

        /// <summary>
        /// Creates one entry per enum value, all sharing the same two delegates and the single
        /// scalar; reverseOrder puts the highest value first.
        /// </summary>
        protected static IEnumerable<CheckableFlaggedEnumSettingBase> GetSelections<T>(Action<T, bool> setChecked, Func<T, bool> getChecked, IScalarKind scalar, bool reverseOrder = false) where T : struct
        {
            List<CheckableFlaggedEnumSetting<T>> ret = new List<CheckableFlaggedEnumSetting<T>>();

            foreach (T val in Enum.GetValues(typeof(T)))
            {
                ret.Add(new CheckableFlaggedEnumSetting<T>(val, setChecked, getChecked, new[] { scalar }));
            }
            if (reverseOrder)
            {
                ret.Reverse();
            }
            return ret;
        }

        /// <summary>
        /// A null sequence is accepted and does nothing.
        /// </summary>
        protected static void DisposeFlaggedSettings(IEnumerable<CheckableFlaggedEnumSettingBase> settings)
        {
            if (settings != null)
            {
                foreach (var setting in settings)
                {
                    setting.Dispose();
                }
            }

        }

        public int Priority
        {
            // Caps the stored index at the last position of the current codec order and writes a
            // debug line when it does. Example: with three codecs, a stored index of 5 yields 2.
            get => InvokeServices.DoInvoke(() =>
            {
                var displayIndex = _settings.DisplayIndex.Value;
                var codecOrder = new List<BluetoothCodecSettingsKind>(_settingsCollection.GetCodecOrder());
                if (displayIndex >= codecOrder.Count)
                {
                    Debug.WriteLine($"Received invalid value {displayIndex} for codec priority index (only 0-{codecOrder.Count-1} available)");
                    displayIndex = codecOrder.Count - 1;
                }
                return displayIndex;
            });

            // Value is checked against the order's length, then the entry at the stored display
            // index moves to the new position and the full order is written back. Example: A, B, C
            // with this codec C at 2 and value 0 becomes C, A, B.
            set => InvokeServices.DoInvoke(() =>
            {
                var bluetoothCodecSettingsKinds = new List<BluetoothCodecSettingsKind>(_settingsCollection.GetCodecOrder());
                UserModelUtils.CheckRange(value, bluetoothCodecSettingsKinds.Count);
                var kind = bluetoothCodecSettingsKinds[_settings.DisplayIndex.Value];
                bluetoothCodecSettingsKinds.Remove(kind);
                bluetoothCodecSettingsKinds.Insert(value, kind);
                _settingsCollection.SetCodecOrder(bluetoothCodecSettingsKinds);
            });
        }

        /// <summary>
        /// True when obj is this codec's settings kind itself or a descendant of it.
        /// </summary>
        public bool Matches(object obj)
        {
            return ReferenceEquals(_settings, obj) || _settings.IsDescendant(obj);
        }

        /// <summary>
        /// There is no backing delegate: handlers attach directly to DisplayIndex.ValueChanged.
        /// </summary>
        public event EventHandler PriorityChanged
        {
            add
            {
                _settings.DisplayIndex.ValueChanged += value;
            }
            remove
            {
                _settings.DisplayIndex.ValueChanged -= value;
            }
        }

        /// <summary>
        /// Uses the capped Priority as this codec's position, removes that entry and reinserts this
        /// codec one place earlier. Example: A, B, C with B at 1 becomes B, A, C.
        /// </summary>
        public void MoveUp()
        {
            InvokeServices.DoInvoke(() =>
            {
                var index = Priority;
                if (index == 0)
                // item cannot be moved up
                {
                    return;
                }
                var bluetoothCodecSettingsKinds = new List<BluetoothCodecSettingsKind>(_settingsCollection.GetCodecOrder());
                bluetoothCodecSettingsKinds.RemoveAt(index);
                bluetoothCodecSettingsKinds.Insert(index - 1, _settings);
                _settingsCollection.SetCodecOrder(bluetoothCodecSettingsKinds);
            });
        }

        /// <summary>
        /// Mirror of MoveUp: A, B, C with B at 1 becomes A, C, B, and the last position is left as
        /// it is.
        /// </summary>
        public void MoveDown()
        {
            InvokeServices.DoInvoke(() =>
            {
                var index = Priority;
                var bluetoothCodecSettingsKinds = new List<BluetoothCodecSettingsKind>(_settingsCollection.GetCodecOrder());
                if (index == bluetoothCodecSettingsKinds.Count - 1)
                // item cannot be moved down
                {
                    return;
                }
                bluetoothCodecSettingsKinds.RemoveAt(index);
                bluetoothCodecSettingsKinds.Insert(index + 1, _settings);
                _settingsCollection.SetCodecOrder(bluetoothCodecSettingsKinds);
            });
        }

        /// <summary>
        /// Same value as IsEnabled, but read and written through InvokeServices.DoInvoke.
        /// </summary>
        public bool Enabled
        {
            get => InvokeServices.DoInvoke(() => this.IsEnabled);
            set => InvokeServices.DoInvoke(() => this.IsEnabled = value);
        }
    }
}
