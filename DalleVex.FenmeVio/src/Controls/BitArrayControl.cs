/*
 * Shows an integer value as eight check boxes, one for each of the low eight bits. It can be bound
 * either to a writable int setting, where a click writes that bit back, or to a read-only value
 * that is only displayed. ShowValue sets the boxes from a value, and the _updating flag keeps
 * those changes from being written back as clicks.
 */
using System;
using System.Windows.Forms;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// The eight bits of a byte-wide value (aux control lines, a DCX port) as a row of check boxes,
    /// the highest bit at the left. Connected to a setting, a click sets or clears its bit; a
    /// reading (or <see cref="Reading"/> set) is only shown.
    /// </summary>
    internal class BitArrayControl : FlowLayoutPanel
    {
        /// <summary>
        /// Only bits 0 to 7 are shown or changed, and higher bits of the value are ignored by the
        /// display.
        /// </summary>
        private const int BitCount = 8;

        private readonly CheckBox[] _bits = new CheckBox[BitCount];
        private IIntSetting _setting;
        private IIntKind_ReadOnly _readingKind;
        private bool _reading;
        private bool _updating;

        public BitArrayControl()
        {
            WrapContents = false;
            // Boxes are added from bit 7 down so the highest bit sits at the left, but _bits is
            // indexed by bit number and the Tag holds that number.
            for (int bit = BitCount - 1; bit >= 0; bit--)
            {
                var box = new CheckBox
                {
                    AutoSize = true,
                    Text = bit.ToString(),
                    Tag = bit,
                    CheckAlign = System.Drawing.ContentAlignment.TopCenter,
                    TextAlign = System.Drawing.ContentAlignment.BottomCenter,
                    Margin = new Padding(1),
                };
                box.CheckedChanged += Bit_CheckedChanged;
                _bits[bit] = box;
                Controls.Add(box);
            }
        }

        /// <summary>True: the bits show a reading and cannot be clicked.</summary>
        public bool Reading
        {
            get => _reading;
            set
            {
                // With AutoCheck off a click does not toggle the box. Bit_CheckedChanged also
                // returns early while this is true.
                _reading = value;
                foreach (var box in _bits)
                    box.AutoCheck = !value;
            }
        }

        public void Connect(IIntSetting setting)
        {
            // Drops any earlier binding first, so switching between a setting and a reading never
            // leaves two handlers attached.
            Disconnect();
            _setting = setting;
            _setting.ValueChanged += Value_Changed;
            ShowValue(_setting.Value);
        }

        public void Connect(IIntKind_ReadOnly reading)
        {
            Disconnect();
            _readingKind = reading;
            // Sets Reading before the first ShowValue, so the bits are already unclickable when
            // they appear.
            Reading = true;
            _readingKind.ValueChanged += Value_Changed;
            ShowValue(_readingKind.Value);
        }

        public void Disconnect()
        {
            if (_setting != null)
                _setting.ValueChanged -= Value_Changed;
            if (_readingKind != null)
                _readingKind.ValueChanged -= Value_Changed;
            _setting = null;
            _readingKind = null;
        }

        private void Value_Changed(object sender, EventArgs e)
        {
            // The setting wins if both are bound, and with neither bound all bits show as clear.
            // For example, a value of 5 checks bits 0 and 2.
            ShowValue(_setting?.Value ?? _readingKind?.Value ?? 0);
        }

        private void ShowValue(int value)
        {
            // Setting Checked raises CheckedChanged. The flag makes Bit_CheckedChanged ignore
            // those events, so a displayed value is not written back to the setting.
            _updating = true;
            try
            {
                for (int bit = 0; bit < BitCount; bit++)
                    _bits[bit].Checked = (value & (1 << bit)) != 0;
            }
            finally
            {
                _updating = false;
            }
        }

        private void Bit_CheckedChanged(object sender, EventArgs e)
        {
            // Only a user click on a bound, writable control reaches the setting.
            if (_updating || _reading || _setting == null)
                return;
            var box = (CheckBox)sender;
            // For example, clearing bit 3 of 10 (binary 1010) gives a mask of 8 and writes 10 &
            // ~8, which is 2.
            int mask = 1 << (int)box.Tag;
            _setting.Value = box.Checked ? _setting.Value | mask : _setting.Value & ~mask;
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribes from the bound value on disposal, so its ValueChanged event no longer
            // holds on to this control.
            if (disposing)
                Disconnect();
            base.Dispose(disposing);
        }
    }
}
