/*
 * Keeps a list of SequenceGroup wrappers in the same order as the groups of a
 * SequenceGroupCollectionKind, and rebuilds that list whenever the underlying collection reports
 * an insert, move, add, remove or list change. A rebuild reuses wrappers that still match a group,
 * disposes the rest and raises a Reset CollectionChanged event. Renaming a wrapped group also
 * raises Reset. Public members run their work through InvokeServices.DoInvoke. Add, Delete and
 * Activate change the underlying collection or index, and the wrapper list follows through the
 * subscribed events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Application
{
   public class SequenceGroupCollection : MarshalByRefObject, ISequenceCollection
   {
      private readonly SequenceGroupCollectionKind _collection;
      /// <summary>
      /// Matches the order of _collection.Items after each UpdateList, so an index here is also an
      /// index into _collection.
      /// </summary>
      private readonly List<SequenceGroup> _list = new List<SequenceGroup>();

      internal SequenceGroupCollection(SequenceGroupCollectionKind collection)
      {
         _collection = collection;
         _collection.ItemInserted += CollectionOnItemInserted;
         _collection.ItemMoved += CollectionOnItemMoved;
         _collection.ItemsAdded += CollectionOnItemsAdded;
         _collection.ItemsRemoved += CollectionOnItemsRemoved;
         _collection.ListChanged += CollectionOnListChanged;
         // Builds the initial list without raising CollectionChanged.
         UpdateList(false);
      }

      /// <summary>
      /// Example: the groups are [A,B,C] and the old wrappers are [A,C]. A and C are reused, a
      /// wrapper is created for B, and nothing is disposed.
      /// </summary>
      private void UpdateList(bool fireEvent = true)
      {
         List<SequenceGroup> existing = new List<SequenceGroup>(_list);
         _list.Clear();
         int i = 0;
         foreach (SequenceGroupKind group in _collection.Items)
         {
            bool found = false;
            foreach (SequenceGroup elem in existing)
            {
               if (elem.Matches(group))
               {
                  _list.Add(elem);
                  // Removing the match stops it from being reused twice. Whatever is left in
                  // existing afterwards has no group.
                  existing.Remove(elem);
                  found = true;
                  break;
               }
            }
            if (!found)
            {
               // The third argument is true only for a wrapper newly created at position 0. A
               // reused wrapper keeps the value it was given when it was built.
               SequenceGroup addGroup = new SequenceGroup(_collection, group, i == 0);
               addGroup.NameSetting.ValueChanged += NameSettingOnValueChanged;
               _list.Add(addGroup);
            }
            i++;
         }
         // Each wrapper is unsubscribed before it is disposed, so a discarded group can no longer
         // raise Reset.
         foreach (SequenceGroup elem in existing)
         {
            elem.NameSetting.ValueChanged -= NameSettingOnValueChanged;
            elem.Dispose();
         }

         if (fireEvent)
         {
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
         }
      }

      /// <summary>
      /// A rename leaves membership unchanged, so there is no rebuild, only a Reset so that
      /// listeners re-read the names.
      /// </summary>
      private void NameSettingOnValueChanged(object sender, EventArgs eventArgs)
      {
         CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
      }

      public event NotifyCollectionChangedEventHandler CollectionChanged;

      /// <summary>
      /// Every kind of change triggers a full rebuild. The index and item arguments of these
      /// handlers are ignored.
      /// </summary>
      private void CollectionOnListChanged(object sender, EventArgs eventArgs)
      {
         UpdateList();
      }

      private void CollectionOnItemsRemoved(IEnumerable<int> indeces)
      {
         UpdateList();
      }

      private void CollectionOnItemsAdded(IEnumerable<SequenceGroupKind> items)
      {
         UpdateList();
      }

      private void CollectionOnItemMoved(int toIndex, SequenceGroupKind elem)
      {
         UpdateList();
      }

      private void CollectionOnItemInserted(int index, SequenceGroupKind elem)
      {
         UpdateList();
      }

      public IEnumerator GetEnumerator()
      {
         return new TelviRixListEnumerator<SequenceGroup>(_list);
      }

      public int ActiveIndex
      {
         get => _collection.CurrentIndex.Value;
         set => _collection.CurrentIndex.Value = value;
      }

      /// <summary>
      /// Handlers are attached directly to the CurrentIndex scalar rather than stored on this
      /// object.
      /// </summary>
      public event EventHandler ActiveIndexChanged
      {
         add => ((IScalarKind)_collection.CurrentIndex).ValueChanged += value;
         remove => ((IScalarKind)_collection.CurrentIndex).ValueChanged -= value;
      }

      public int Count => InvokeServices.DoInvoke(() => _list.Count);

      public ISequenceSettings this[int index] => InvokeServices.DoInvoke(() =>
      {
         UserModelUtils.CheckRange(index, Count);
         return _list[index];
      });
      
      /// <summary>
      /// Unlike the indexers, IndexOf and GetAt skip DoInvoke and CheckRange. GetAt throws List's
      /// ArgumentOutOfRangeException for a bad index.
      /// </summary>
      public int IndexOf(SequenceGroup group)
      {
         return _list.IndexOf(group);
      }

      public SequenceGroup GetAt(int index)
      {
         return _list[index];
      }

      public ISequenceSettings this[string sequenceName] => InvokeServices.DoInvoke(() =>
      {
         foreach (SequenceGroup group in _list)
         {
            // The comparison ignores case under the invariant culture, and the first match wins.
            if (string.Compare(sequenceName, group.Name, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
               return group;
            }
         }
         throw ApiExtensions.MakeException(APError.InvalidSequenceGroup);
      });
      
      public ISequenceSettings Add(string name)
      {
         return InvokeServices.DoInvoke(() =>
         {
            _collection.AddGroup(name);
            // This returns the new group only if AddGroup has raised a subscribed event,
            // rebuilding _list, before it returns.
            return _list[_list.Count - 1];
         });
      }

      public void Delete(string sequenceName)
      {
         InvokeServices.DoInvoke(() =>
         {
            // Searches the underlying groups by Name.Value rather than the wrapper list.
            foreach (SequenceGroupKind group in _collection.Items)
            {
               if (string.Compare(sequenceName, group.Name.Value, StringComparison.InvariantCultureIgnoreCase) == 0)
               {
                  _collection.RemoveGroup(group);
                  return;
               }
            }
            throw ApiExtensions.MakeException(APError.InvalidSequenceGroup);
         });
      }

      public void Delete(int index)
      {
         InvokeServices.DoInvoke(() =>
         {
            // Count comes from _list, so the check relies on the two lists being in sync.
            UserModelUtils.CheckRange(index, Count);
            _collection.RemoveGroup(_collection[index]);
         });
      }

      /// <summary>
      /// If ActiveIndex is out of range, the indexer's CheckRange throws.
      /// </summary>
      public ISequenceSettings ActiveSequence => InvokeServices.DoInvoke(() => this[ActiveIndex]);

      public void Activate(string sequenceName)
      {
         InvokeServices.DoInvoke(() =>
         {
            for (int i = 0; i < Count; i++)
            {
               SequenceGroup group = _list[i];
               if (string.Compare(sequenceName, group.Name, StringComparison.InvariantCultureIgnoreCase) == 0)
               {
                  // A _list position can be used as CurrentIndex because both lists share the same
                  // order.
                  ActiveIndex = i;
                  return;
               }
            }
            throw ApiExtensions.MakeException(APError.InvalidSequenceGroup);
         });
      }

      /// <summary>
      /// After Dispose the list is empty, so Count is 0.
      /// </summary>
      public void Dispose()
      {
         _collection.ItemInserted -= CollectionOnItemInserted;
         _collection.ItemMoved -= CollectionOnItemMoved;
         _collection.ItemsAdded -= CollectionOnItemsAdded;
         _collection.ItemsRemoved -= CollectionOnItemsRemoved;
         _collection.ListChanged -= CollectionOnListChanged;
         foreach (SequenceGroup elem in _list)
         {
            elem.NameSetting.ValueChanged -= NameSettingOnValueChanged;
            elem.Dispose();
         }

         _list.Clear();
      }
   }
}
