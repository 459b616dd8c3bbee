using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.FenmeVio.UserModelServices;
using FenmeVio.UiModel.Common;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// The bits of an integer setting (an aux control or DCX port), one per line, as the bit array
    /// control shows them: setting or clearing a bit writes the setting, and a change of the
    /// setting shows in the bits. Bit 0 is the least significant.
    /// </summary>
    public class BitArrayUiModel : DisposableNotifiableBase
    {
        private readonly IIntSetting _setting;

        public BitArrayUiModel(IIntSetting setting, int bitCount = 8)
        {
            _setting = setting;
            Bits = Enumerable.Range(0, bitCount).Select(index => new BitUiModel(this, index)).ToList();
            _setting.ValueChanged += OnSettingValueChanged;
        }

        public IReadOnlyList<BitUiModel> Bits { get; }

        /// <summary>The setting's value, all bits together.</summary>
        public int Value => _setting.Value;

        private bool IsSet(int index)
        {
            return (_setting.Value & (1 << index)) != 0;
        }

        private void Set(int index, bool isSet)
        {
            int mask = 1 << index;
            int value = _setting.Value;
            int newValue = isSet ? value | mask : value & ~mask;
            if (newValue != value)
            {
                _setting.Value = newValue;
            }
        }

        private void OnSettingValueChanged(object sender, EventArgs e)
        {
            foreach (BitUiModel bit in Bits)
            {
                bit.Refresh();
            }
            RaisePropertyChanged(nameof(Value));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _setting.ValueChanged -= OnSettingValueChanged;
            }
            base.Dispose(disposing);
        }

        /// <summary>One bit of the setting.</summary>
        public class BitUiModel : NotifiableBase
        {
            private readonly BitArrayUiModel _owner;

            internal BitUiModel(BitArrayUiModel owner, int index)
            {
                _owner = owner;
                Index = index;
            }

            public int Index { get; }

            public bool IsSet
            {
                get { return _owner.IsSet(Index); }
                set { _owner.Set(Index, value); }
            }

            internal void Refresh()
            {
                RaisePropertyChanged(nameof(IsSet));
            }
        }
    }
}
