/*
 * Converts between a Bluetooth class-of-device value written as hex text and its three parts:
 * service classes, major device and minor device. The Text setter parses the hex, cuts out the
 * minor bits 0-7 and the major bits 8-12 with BitVector32 sections, and passes the whole int to
 * the service-class setting. IntValue ORs the three parts back together, and the Text getter
 * formats that result. Changing the major device swaps the minor collection's enum type and raises
 * ValueChanged. ValidateDeviceClass sets Warning and raises WarningChanged when the warning text
 * changes.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using DalleVex.Core;
using DalleVex.Om.Bluetooth2;
using Type = System.Type;

namespace DalleVex.FenmeVio.UserModel.Bluetooth {
    public class BluetoothDeviceClass : IDisposable {
        private readonly BitVector32.Section _minorDeviceSection;
        private readonly BitVector32.Section _majorDeviceSection;
        private readonly MaskedIntEnumSetting _majorServiceClasses;
        private MajorClassOfDevice _majorDevice;

        public GenericEnumCollection MinorDeviceClass { get; }

        private readonly bool _requiresValidation;

        public BluetoothDeviceClass(string deviceClassText, bool requiresValidation = false) {
            // The minor section covers bits 0-7, and the major section, chained after it, covers
            // bits 8-12.
            _minorDeviceSection = BitVector32.CreateSection(byte.MaxValue);
            _majorDeviceSection = BitVector32.CreateSection(0x1F, _minorDeviceSection);

            // Both collections receive OnCheckedChanged as their callback, so edits made through
            // them can raise ValueChanged.
            _majorServiceClasses = new MaskedIntEnumSetting(typeof (MajorServiceClass), OnCheckedChanged);
            MinorDeviceClass = new GenericEnumCollection(OnCheckedChanged);
            _requiresValidation = requiresValidation;
            // This runs the Text setter, which needs the sections and collections created above.
            // Text that is not valid hex leaves every part at its default.
            Text = deviceClassText;
        }

        public void Dispose() {
            _majorServiceClasses.Clear();
        }

        public event EventHandler ValueChanged;
        private void OnCheckedChanged() {
            if (ValueChanged != null) {
                ValueChanged(this, EventArgs.Empty);
            }
        }

        public MaskedIntEnumSetting MajorServiceClasses => _majorServiceClasses;

        public MajorClassOfDevice MajorDevice {
            get => _majorDevice;
            set {
                if (_majorDevice != value) {
                    _majorDevice = value;
                    // The minor collection must switch to the new enum type before a minor value
                    // is selected. Reserved and unlisted majors pass null.
                    MinorDeviceClass.ChangeEnumType(GetMinorClassOfDevice(_majorDevice));
                    OnCheckedChanged();
                }
            }
        }

        public bool ValidateDeviceClass() {
            var warning = string.Empty;
            // The checks run in order, and only the first one that fails sets the warning. A
            // Reserved major does not need a minor selection.
            if (!_majorServiceClasses.Any(c => c.IsEnabled)) {
                warning = ResourceService.GetString(ResourceString.BluetoothMajorServiceClassNoneEnabled);
            } else if (!Enum.IsDefined(typeof (MajorClassOfDevice), _majorDevice)) {
                warning = ResourceService.GetString(ResourceString.BluetoothInvalidMajorClassOfDevice);
            } else if (MinorDeviceClass.SelectedItem == null && MajorDevice != MajorClassOfDevice.Reserved) {
                warning = ResourceService.GetString(ResourceString.BluetoothInvalidMinorClassOfDevice);
            }
            bool warningHasChanged = String.Compare(Warning, warning, StringComparison.InvariantCultureIgnoreCase) != 0;
            Warning = warning;

            if (warningHasChanged) {
                WarningChanged?.Invoke(this, EventArgs.Empty);
            }

            // When validation is not required, this returns true even if a warning was set.
            return !_requiresValidation || string.IsNullOrWhiteSpace(Warning);
        }

        public string Warning { get; private set; }
        public event EventHandler WarningChanged;

        /// <summary>
        /// The OR works only because each part sits in its own bit range. For example, no service
        /// classes, a major of 0x0500 and a minor of 0x04 give 0x504, which Text shows as "000504".
        /// </summary>
        public int IntValue => _majorServiceClasses.IntValue | Convert.ToInt32(_majorDevice) | MinorDeviceClass.IntValue;

        public string Text {
            get { return IntValue.ToString("X6"); }
            set {
                // Parsing with HexNumber rejects a "0x" prefix. If parsing fails, nothing changes
                // and no event is raised.
                if (int.TryParse(value, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out var i)) {
                    var bitvector = new BitVector32(i);
                    // The enum values sit at their final bit positions, so the 5-bit section is
                    // shifted back up. For example, text "000500" gives a section value of 0x05
                    // and a major device of 0x0500.
                    var majorDevice = (MajorClassOfDevice)(bitvector[_majorDeviceSection] << 8);
                    if (majorDevice != _majorDevice) {
                        MajorDevice = majorDevice;
                    }
                    // This runs after MajorDevice is set, so the minor bits are read against the
                    // new major's enum type.
                    MinorDeviceClass.UpdateSelectedItem(bitvector[_minorDeviceSection]);
                    // The whole int is passed here, not a section.
                    _majorServiceClasses.UpdateCheckedState(i);
                }
            }
        }

        /// <summary>
        /// Maps a major device to its minor enum type. Reserved and any other value give null.
        /// </summary>
        private static Type GetMinorClassOfDevice(MajorClassOfDevice majorType) {
            switch (majorType) {
                case MajorClassOfDevice.Computer:
                    return typeof (MinorDeviceClassComputer);
                case MajorClassOfDevice.Phone:
                    return typeof (MinorDeviceClassPhone);
                case MajorClassOfDevice.LAN_Network:
                    return typeof (MinorDeviceClassLanNetwork);
                case MajorClassOfDevice.Audio_Video:
                    return typeof (MinorDeviceClassAudioVideo);
                case MajorClassOfDevice.Peripheral:
                    return typeof (MinorDeviceClassPeripheral);
                case MajorClassOfDevice.Imaging:
                    return typeof (MinorDeviceClassImaging);
                case MajorClassOfDevice.Wearable:
                    return typeof (MinorDeviceClassWearable);
                case MajorClassOfDevice.Toy:
                    return typeof (MinorDeviceClassToy);
                case MajorClassOfDevice.Health:
                    return typeof (MinorDeviceClassHealth);
                case MajorClassOfDevice.Reserved:
                    return null;
                default:
                    return null;
            }
        }
    }
}
