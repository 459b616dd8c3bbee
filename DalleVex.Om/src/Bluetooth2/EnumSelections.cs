using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DalleVex.Core;

namespace DalleVex.Om.Bluetooth2
{
    /// <summary>One value of an enum that can be checked (a flag of a mask, or the item of a choice).</summary>
    public class EnumSelectionItem
    {
        private readonly Action _changed;
        private bool _isEnabled;

        internal EnumSelectionItem(Enum value, Action changed)
        {
            Value = value;
            _changed = changed;
        }

        public Enum Value { get; }
        public int IntValue => Convert.ToInt32(Value);
        public string Text => ResourceService.GetString(Value);

        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                if (_isEnabled != value)
                {
                    _isEnabled = value;
                    _changed?.Invoke();
                }
            }
        }

        internal void SetQuietly(bool enabled) => _isEnabled = enabled;

        public override string ToString() => Text;
    }

    /// <summary>The flags of an enum, each checked or not; the value is the checked flags together.</summary>
    public class MaskedIntEnumSetting : IEnumerable<EnumSelectionItem>
    {
        private readonly List<EnumSelectionItem> _items;

        public MaskedIntEnumSetting(Type enumType, Action changed)
        {
            _items = Enum.GetValues(enumType).Cast<Enum>().Select(v => new EnumSelectionItem(v, changed)).ToList();
        }

        public int IntValue => _items.Where(i => i.IsEnabled).Aggregate(0, (mask, i) => mask | i.IntValue);

        /// <summary>Checks the flags that <paramref name="value"/> holds and clears the others, telling no one.</summary>
        public void UpdateCheckedState(int value)
        {
            foreach (EnumSelectionItem item in _items)
            {
                item.SetQuietly((value & item.IntValue) == item.IntValue && item.IntValue != 0);
            }
        }

        /// <summary>Drops the flags.</summary>
        public void Clear() => _items.Clear();

        public IEnumerator<EnumSelectionItem> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A choice of one value of an enum whose type can change (the minor classes of the chosen major class).</summary>
    public class GenericEnumCollection : IEnumerable<EnumSelectionItem>
    {
        private readonly Action _changed;
        private List<EnumSelectionItem> _items = new List<EnumSelectionItem>();

        public GenericEnumCollection(Action changed)
        {
            _changed = changed;
        }

        /// <summary>The values of a new enum type (none for null), none selected.</summary>
        public void ChangeEnumType(Type enumType)
        {
            _items = enumType == null
                ? new List<EnumSelectionItem>()
                : Enum.GetValues(enumType).Cast<Enum>().Select(MakeItem).ToList();
        }

        private EnumSelectionItem MakeItem(Enum value)
        {
            EnumSelectionItem item = null;
            item = new EnumSelectionItem(value, () => OnChecked(item));
            return item;
        }

        /// <summary>Checking one value unchecks the others.</summary>
        private void OnChecked(EnumSelectionItem item)
        {
            if (item.IsEnabled)
            {
                foreach (EnumSelectionItem other in _items.Where(i => i != item))
                {
                    other.SetQuietly(false);
                }
            }
            _changed?.Invoke();
        }

        /// <summary>The selected value; null when none is.</summary>
        public EnumSelectionItem SelectedItem => _items.FirstOrDefault(i => i.IsEnabled);

        public int IntValue => SelectedItem?.IntValue ?? 0;

        /// <summary>Selects the value equal to <paramref name="value"/>, telling no one; none when there is no such value.</summary>
        public void UpdateSelectedItem(int value)
        {
            foreach (EnumSelectionItem item in _items)
            {
                item.SetQuietly(item.IntValue == value);
            }
        }

        public IEnumerator<EnumSelectionItem> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
