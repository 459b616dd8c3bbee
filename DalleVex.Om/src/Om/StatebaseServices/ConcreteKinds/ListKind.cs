using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DalleVex.Core;

namespace DalleVex.Om.StatebaseServices.ConcreteKinds
{
    /// <summary>
    /// A kind holding a list of kinds of one type (signal paths, measurement contexts, steps).
    /// Inserts, removals and moves are changes like any other: applied silently within a batch,
    /// then told to listeners in the order they were made, so that a listener that mirrors the
    /// list by its events always ends up with the list as it stands.
    /// <para>
    /// In the project XML the list is its own element (see <see cref="CollectionKind"/>) whose
    /// items stand in a child element named by <see cref="ItemsElementName"/>.
    /// </para>
    /// </summary>
    public class ListKind<T> : CollectionKind, IEnumerable<T>
        where T : Kind
    {
        public delegate void InsertedEventHandler(int index, T elem);

        public delegate void RemovedEventHandler(IEnumerable<int> indices);

        public delegate void MovedEventHandler(int index, T elem);

        public delegate void AddedEventHandler(IEnumerable<T> items);

        public delegate void MultipleInsertedEventHandler(IEnumerable<Tuple<int, T>> items);

        private readonly List<T> _items = new List<T>();
        private readonly List<ListOperation> _pending = new List<ListOperation>();
        private readonly Func<string, T> _itemFactory;

        /// <param name="itemFactory">Makes a new item of the given name (for MkNew and for reading XML).</param>
        public ListKind(string name, Func<string, T> itemFactory = null)
            : base(name)
        {
            _itemFactory = itemFactory;
        }

        /// <summary>An item was inserted at an index.</summary>
        public event InsertedEventHandler ItemInserted;

        /// <summary>Items were removed; the indices are their positions before the removal, ascending.</summary>
        public event RemovedEventHandler ItemsRemoved;

        /// <summary>An item was moved to an index (its position after the move).</summary>
        public event MovedEventHandler ItemMoved;

        /// <summary>Items were appended by <see cref="AddRange"/>.</summary>
        public event AddedEventHandler ItemsAdded;

        /// <summary>Several items were inserted by one batch; each comes with its index.</summary>
        public event MultipleInsertedEventHandler MultipleItemsInserted;

        /// <summary>Raised once after each batch that changed the list.</summary>
        public event EventHandler ListChanged;

        public int Length
        {
            get { return _items.Count; }
        }

        public T this[int index]
        {
            get { return _items[index]; }
        }

        /// <summary>The items as they stand now; the list handed out does not follow later changes.</summary>
        public IReadOnlyList<T> Items
        {
            get { return _items.ToList(); }
        }

        public int IndexOf(T item)
        {
            return _items.IndexOf(item);
        }

        /// <summary>Goes over the items as they stand when it starts.</summary>
        public IEnumerator<T> GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>The element that holds the items in the project XML.</summary>
        public virtual string ItemsElementName
        {
            get { return ItemTag + "ListElements"; }
        }

        /// <summary>The name of the item type without "Kind"; new items are named after it.</summary>
        protected virtual string ItemTag
        {
            get
            {
                string tag = typeof(T).Name;
                return tag.Length > 4 && tag.EndsWith("Kind", StringComparison.Ordinal) ? tag.Substring(0, tag.Length - 4) : tag;
            }
        }

        protected override IEnumerable<Kind> ChildKinds
        {
            get { return base.ChildKinds.Concat(_items); }
        }

        /// <summary>Makes a new item with a name unique in the list, appends it and returns it.</summary>
        public T MkNew()
        {
            T item = CreateNew(MakeNewItemName());
            Add(item);
            return item;
        }

        /// <summary>A name of the form ItemTag_n that no item of the list has.</summary>
        protected string MakeNewItemName()
        {
            int n = _items.Count;
            string name;
            do
            {
                name = ItemTag + "_" + n++;
            }
            while (_items.Any(i => i.Name == name));
            return name;
        }

        /// <summary>Makes a new item of the given name; the default uses the factory given to the list.</summary>
        protected virtual T CreateNew(string name)
        {
            if (_itemFactory == null)
                throw new InvalidOperationException(Name + " cannot make new items.");
            return _itemFactory(name);
        }

        /// <summary>Makes the item that an element of the items element is read into.</summary>
        protected virtual T CreateItem(XmlElement element)
        {
            string name = element.GetAttribute(NameAttribute);
            return CreateNew(string.IsNullOrEmpty(name) ? element.Name : name);
        }

        public void Add(T item)
        {
            ChangeBatch.Commit(MakeInsertChange(_items.Count, item));
        }

        public void Insert(int index, T item)
        {
            ChangeBatch.Commit(MakeInsertChange(index, item));
        }

        /// <summary>Appends several items in one batch; listeners of ItemsAdded hear of them at once.</summary>
        public void AddRange(IEnumerable<T> items)
        {
            var list = items.ToList();
            var changes = new List<StatebaseChange>();
            for (int i = 0; i < list.Count; i++)
                changes.Add(new InsertChange(this, _items.Count + i, list[i], true));
            ChangeBatch.Commit(changes);
        }

        /// <summary>Removes the item and disposes it once the removal is committed.</summary>
        public void Remove(T item)
        {
            RemoveRange(new[] { item });
        }

        public void RemoveAt(int index)
        {
            Remove(_items[index]);
        }

        public void RemoveRange(IEnumerable<T> items)
        {
            IEnumerable<StatebaseChange> changes = PrepareForRemove(items, out PostRemovedHandler handler);
            ChangeBatch.Commit(changes);
            handler();
        }

        public void Clear()
        {
            RemoveRange(_items.ToList());
        }

        /// <summary>Moves the item so that it stands at <paramref name="newIndex"/> afterwards.</summary>
        public void Move(T item, int newIndex)
        {
            ChangeBatch.Commit(MakeMoveChange(item, newIndex));
        }

        /// <summary>Moves the item at <paramref name="oldIndex"/> so that it stands at <paramref name="newIndex"/> afterwards.</summary>
        public void Move(int oldIndex, int newIndex)
        {
            Move(_items[oldIndex], newIndex);
        }

        public StatebaseChange MakeInsertChange(int index, T item)
        {
            return new InsertChange(this, index, item, false);
        }

        public StatebaseChange MakeMoveChange(T item, int newIndex)
        {
            return new MoveChange(this, item, newIndex);
        }

        /// <summary>
        /// Returns the change that removes the items, to be committed with others. The handler
        /// disposes the removed items; call it once the commit has succeeded.
        /// </summary>
        public IEnumerable<StatebaseChange> PrepareForRemove(IEnumerable<T> items, out PostRemovedHandler handler)
        {
            var toRemove = items.Distinct().ToList();
            var change = new RemoveChange(this, toRemove);
            handler = () =>
            {
                foreach (T item in toRemove)
                {
                    if (!_items.Contains(item))
                        item.Dispose();
                }
            };
            return new StatebaseChange[] { change };
        }

        protected override void WriteContent(XmlElement element, XmlProtectedDocument document)
        {
            foreach (Kind child in base.ChildKinds.Except(_items))
                child.SerializeToXml(element, document);
            XmlElement itemsElement = element.OwnerDocument.CreateElement(ItemsElementName);
            element.AppendChild(itemsElement);
            foreach (T item in _items)
                item.SerializeToXml(itemsElement, document);
        }

        /// <summary>
        /// Reads the fixed children as a collection kind does, and replaces the items by new ones
        /// read from the items element. The old items are disposed after the commit.
        /// </summary>
        public override void DeserializeFromXml(XmlNode node, ICollection<StatebaseChange> changes)
        {
            foreach (Kind child in base.ChildKinds.Except(_items))
            {
                XmlNode childNode = FindChildNode(node, child);
                if (childNode != null)
                    child.DeserializeFromXml(childNode, changes);
            }
            XmlNode itemsNode = node.SelectSingleNode(ItemsElementName);
            if (itemsNode == null)
                return;
            var newItems = new List<T>();
            foreach (XmlNode itemNode in itemsNode.ChildNodes)
            {
                if (!(itemNode is XmlElement itemElement))
                    continue;
                T item = CreateItem(itemElement);
                var itemChanges = new List<StatebaseChange>();
                item.DeserializeFromXml(itemElement, itemChanges);
                ChangeBatch.Commit(itemChanges);
                newItems.Add(item);
            }
            changes.Add(new ReplaceChange(this, newItems));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (T item in _items)
                    item.Dispose();
                _items.Clear();
                ItemInserted = null;
                ItemsRemoved = null;
                ItemMoved = null;
                ItemsAdded = null;
                MultipleItemsInserted = null;
                ListChanged = null;
            }
            base.Dispose(disposing);
        }

        private void Record(ChangeBatch batch, ListOperation op)
        {
            _pending.Add(op);
            batch.AddUndo(() => _pending.Remove(op));
            batch.Notify(this, "List", RaisePending);
        }

        private void InsertSilently(int index, T item)
        {
            _items.Insert(index, item);
            item.Parent = this;
        }

        private void RemoveSilently(int index)
        {
            _items.RemoveAt(index);
        }

        /// <summary>Tells the listeners what the batch did, operation by operation.</summary>
        private void RaisePending()
        {
            var ops = _pending.ToList();
            _pending.Clear();
            for (int i = 0; i < ops.Count; i++)
            {
                ListOperation op = ops[i];
                switch (op.Type)
                {
                    case OperationType.Removed:
                        ItemsRemoved?.Invoke(op.Indices);
                        break;
                    case OperationType.Moved:
                        ItemMoved?.Invoke(op.Index, op.Item);
                        break;
                    case OperationType.Inserted:
                    case OperationType.Added:
                        int end = i + 1;
                        while (end < ops.Count && ops[end].Type == op.Type)
                            end++;
                        var run = ops.GetRange(i, end - i);
                        i = end - 1;
                        if (op.Type == OperationType.Added && ItemsAdded != null)
                            ItemsAdded(run.Select(o => o.Item).ToList());
                        else if (run.Count > 1 && MultipleItemsInserted != null)
                            MultipleItemsInserted(run.Select(o => Tuple.Create(o.Index, o.Item)).ToList());
                        else
                        {
                            foreach (ListOperation o in run)
                                ItemInserted?.Invoke(o.Index, o.Item);
                        }
                        break;
                    case OperationType.Disposed:
                        op.Item.Dispose();
                        break;
                }
            }
            ListChanged?.Invoke(this, EventArgs.Empty);
        }

        private enum OperationType
        {
            Inserted,
            Added,
            Removed,
            Moved,
            Disposed,
        }

        private sealed class ListOperation
        {
            public OperationType Type;
            public int Index;
            public T Item;
            public List<int> Indices;
        }

        private sealed class InsertChange : StatebaseChange
        {
            private readonly ListKind<T> _list;
            private readonly int _index;
            private readonly T _item;
            private readonly bool _appended;

            public InsertChange(ListKind<T> list, int index, T item, bool appended)
            {
                _list = list;
                _index = index;
                _item = item ?? throw new ArgumentNullException(nameof(item));
                _appended = appended;
            }

            public override bool DiffersFromState
            {
                get { return !_list._items.Contains(_item); }
            }

            protected internal override bool Apply(ChangeBatch batch)
            {
                if (_item.Parent != null && _item.Parent != _list)
                    throw new InvalidOperationException(_item.Name + " already belongs to " + _item.Parent.Name + ".");
                if (_list._items.Contains(_item))
                    throw new InvalidOperationException(_item.Name + " is already in " + _list.Name + ".");
                if (_index < 0 || _index > _list._items.Count)
                    throw new ArgumentOutOfRangeException("index", _index, "No position " + _index + " in " + _list.Name + ".");
                _list.InsertSilently(_index, _item);
                batch.AddUndo(() =>
                {
                    _list._items.Remove(_item);
                    _item.Parent = null;
                });
                _list.Record(batch, new ListOperation { Type = _appended ? OperationType.Added : OperationType.Inserted, Index = _index, Item = _item });
                return true;
            }
        }

        private sealed class RemoveChange : StatebaseChange
        {
            private readonly ListKind<T> _list;
            private readonly List<T> _items;

            public RemoveChange(ListKind<T> list, List<T> items)
            {
                _list = list;
                _items = items;
            }

            public override bool DiffersFromState
            {
                get { return _items.Any(i => _list._items.Contains(i)); }
            }

            protected internal override bool Apply(ChangeBatch batch)
            {
                var indices = _items.Select(i => _list._items.IndexOf(i)).Where(i => i >= 0).OrderBy(i => i).ToList();
                if (indices.Count == 0)
                    return false;
                var removed = indices.Select(i => _list._items[i]).ToList();
                for (int k = indices.Count - 1; k >= 0; k--)
                    _list.RemoveSilently(indices[k]);
                batch.AddUndo(() =>
                {
                    for (int k = 0; k < indices.Count; k++)
                        _list._items.Insert(indices[k], removed[k]);
                });
                _list.Record(batch, new ListOperation { Type = OperationType.Removed, Indices = indices });
                return true;
            }
        }

        private sealed class MoveChange : StatebaseChange
        {
            private readonly ListKind<T> _list;
            private readonly T _item;
            private readonly int _newIndex;

            public MoveChange(ListKind<T> list, T item, int newIndex)
            {
                _list = list;
                _item = item;
                _newIndex = newIndex;
            }

            public override bool DiffersFromState
            {
                get { return _list._items.IndexOf(_item) != _newIndex; }
            }

            protected internal override bool Apply(ChangeBatch batch)
            {
                int oldIndex = _list._items.IndexOf(_item);
                if (oldIndex < 0)
                    throw new InvalidOperationException(_item.Name + " is not in " + _list.Name + ".");
                if (_newIndex < 0 || _newIndex >= _list._items.Count)
                    throw new ArgumentOutOfRangeException("newIndex", _newIndex, "No position " + _newIndex + " in " + _list.Name + ".");
                if (oldIndex == _newIndex)
                    return false;
                _list._items.RemoveAt(oldIndex);
                _list._items.Insert(_newIndex, _item);
                batch.AddUndo(() =>
                {
                    _list._items.Remove(_item);
                    _list._items.Insert(oldIndex, _item);
                });
                _list.Record(batch, new ListOperation { Type = OperationType.Moved, Index = _newIndex, Item = _item });
                return true;
            }
        }

        /// <summary>Puts new items in place of all the old ones; the old ones are disposed after the events.</summary>
        private sealed class ReplaceChange : StatebaseChange
        {
            private readonly ListKind<T> _list;
            private readonly List<T> _newItems;

            public ReplaceChange(ListKind<T> list, List<T> newItems)
            {
                _list = list;
                _newItems = newItems;
            }

            public override bool DiffersFromState
            {
                get { return true; }
            }

            protected internal override bool Apply(ChangeBatch batch)
            {
                var old = _list._items.ToList();
                _list._items.Clear();
                foreach (T item in _newItems)
                    _list.InsertSilently(_list._items.Count, item);
                batch.AddUndo(() =>
                {
                    _list._items.Clear();
                    _list._items.AddRange(old);
                });
                if (old.Count > 0)
                    _list.Record(batch, new ListOperation { Type = OperationType.Removed, Indices = Enumerable.Range(0, old.Count).ToList() });
                for (int i = 0; i < _newItems.Count; i++)
                    _list.Record(batch, new ListOperation { Type = OperationType.Inserted, Index = i, Item = _newItems[i] });
                foreach (T item in old)
                    _list.Record(batch, new ListOperation { Type = OperationType.Disposed, Item = item });
                return true;
            }
        }
    }
}
