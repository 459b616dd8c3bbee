using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DalleVex.Core
{
    /// <summary>What one field of the status bar shows: the field and its text.</summary>
    public class StatusBarInfo
    {
        public StatusBarInfo(StatusBarField field, string text)
        {
            Field = field;
            Text = text;
        }

        public StatusBarField Field { get; }

        public string Text { get; }
    }

    /// <summary>
    /// The status bar's fields in the order they are shown; a field looked up by name that the
    /// collection does not hold gives null.
    /// </summary>
    public class StatusBarInfoCollection : IEnumerable<StatusBarInfo>
    {
        private readonly List<StatusBarInfo> _items;

        public StatusBarInfoCollection(IEnumerable<StatusBarInfo> items)
        {
            _items = items.ToList();
        }

        public int Count => _items.Count;

        public StatusBarInfo this[int index] => _items[index];

        public StatusBarInfo this[StatusBarField field] => _items.FirstOrDefault(i => i.Field == field);

        public IEnumerator<StatusBarInfo> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
