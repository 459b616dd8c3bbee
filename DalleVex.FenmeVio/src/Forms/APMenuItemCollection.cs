/*
 * Exposes WinForms tool-strip menu items through the IMenuItemCollection and IMenuItem interfaces.
 * APMenuItemCollection works out its list again on every call: the drop-down children of the item
 * it was built for, or else the parent collection it was given. Its indexer, Add and Insert each
 * return a fresh APMenuItem wrapper over the underlying ToolStripItem. Items created through the
 * API are APMenuBarItem or APMenuSeparatorItem, and most wrapper setters and the Click event
 * accept only those types. Item state is read and written through the UiInvoke extensions, which
 * run the work on the thread owning the item's ToolStrip; Click and Opening subscribers are kept
 * in per-wrapper lists.
 */
namespace DalleVex.FenmeVio.Forms
{
    #region Using Declarations
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing;

    using DalleVex.API;
    using DalleVex.API.Internal;
    using DalleVex.Core;
    using DalleVex.Common;
    #endregion
    /// <summary>
    /// Implementation of IMenuItemCollection
    /// </summary>
    internal class APMenuItemCollection : MarshalByRefObject, IMenuItemCollection, IEnumerable
    {
        /// <summary>
        /// Collection the item was found in; it is the working list when _toolStripItem has no
        /// drop-down, and it is passed on to every wrapper this collection creates.
        /// </summary>
        private readonly ToolStripItemCollection _parentMenuItems;
        /// <summary>
        /// Optional item whose drop-down children this collection represents; it is null for a
        /// top-level collection.
        /// </summary>
        private readonly ToolStripItem _toolStripItem;
        public APMenuItemCollection(ToolStripItemCollection parentMenuItems, ToolStripItem toolStripItem = null)
        {
            _parentMenuItems = parentMenuItems;
            _toolStripItem = toolStripItem;
        }

        private ToolStripItemCollection Items
        {
            get
            {
                // Falls back to the parent collection when the item is null or is not a
                // ToolStripDropDownItem, so a collection built for a separator operates on the
                // separator's siblings.
                return (_toolStripItem as ToolStripDropDownItem)?.DropDownItems ?? _parentMenuItems;
            }
        }

        /// <summary>
        /// Every read returns a new wrapper, so two reads of one index give distinct objects with
        /// separate Click and Opening handler lists; an index outside 0..Count-1 yields null
        /// instead of throwing.
        /// </summary>
        public IMenuItem this[int index]
        {
            get
            {
                return InvokeServices.DoInvoke<APMenuItem>(() =>
                       {
                           var items = Items;
                           if (index >= 0 && index < items.Count)
                           {
                               return new APMenuItem(items[index], _parentMenuItems);
                           }
                           return null;
                       });
            }
        }

        /// <summary>
        /// Only positions of existing items are accepted: with 3 items, indexes 0 to 2 insert and
        /// index 3 returns null with nothing inserted, so appending goes through Add.
        /// </summary>
        public IMenuItem Insert(int index, String text)
        {
            return InvokeServices.DoInvoke<APMenuItem>(() =>
                   {
                       var items = Items;
                       if (index >= 0 && index < items.Count)
                       {
                           // A null or empty text creates a separator and any other text creates a
                           // menu item; these two types are the ones the wrapper setters later
                           // accept.
                           var newItem = String.IsNullOrEmpty(text) ?
                                            new APMenuSeparatorItem() as ToolStripItem :
                                            new APMenuBarItem(text) as ToolStripItem;
                           items.Insert(index, newItem);
                           // The wrapper receives the parent collection rather than Items, and its
                           // click handler uses that collection as a fallback owner.
                           return new APMenuItem(newItem, _parentMenuItems);
                       }
                       return null;
                   });
        }

        public int Count
        {
            get
            {
                return InvokeServices.DoInvoke<int>(() =>
                       {
                           // With no item both branches give the same count, since Items then
                           // resolves to the parent collection.
                           return _toolStripItem == null ? _parentMenuItems.Count : Items.Count;
                       });
            }
        }

        public bool Remove(IMenuItem menuItem)
        {
            return InvokeServices.DoInvoke<bool>(() =>
                   {
                       // Only wrappers created by this class carry a ToolStripItem, so any other
                       // IMenuItem implementation makes Remove return false.
                       if (menuItem is APMenuItem)
                       {
                           ToolStripItem tsItem = ((APMenuItem)menuItem).MenuItem;
                           ToolStripItemCollection items = Items;
                           // An item that sits in a different list, such as a sibling list rather
                           // than this drop-down, is not removed and the result is false.
                           if (items.Contains(tsItem))
                           {
                               items.Remove(tsItem);
                               return true;
                           }
                       }
                       return false;
                   });
        }

        public int IndexOf(IMenuItem menuItem)
        {
            return InvokeServices.DoInvoke<int>(() =>
                   {
                       // Foreign IMenuItem implementations and items missing from the resolved
                       // list both give -1.
                       if (menuItem is APMenuItem)
                       {
                           ToolStripItem tsItem = ((APMenuItem)menuItem).MenuItem;
                           ToolStripItemCollection items = Items;
                           if (items.Contains(tsItem))
                           {
                               return items.IndexOf(tsItem);
                           }
                       }
                       return -1;
                   });
        }

        /// <summary>
        /// Unlike Insert there is no index check, and the new item always goes at the end of the
        /// resolved list.
        /// </summary>
        public IMenuItem Add(string text)
        {
            return InvokeServices.DoInvoke<APMenuItem>(() =>
                   {
                       var items = Items;
                       var newItem = String.IsNullOrEmpty(text) ?
                             new APMenuSeparatorItem() as ToolStripItem :
                             new APMenuBarItem(text) as ToolStripItem;
                       items.Add(newItem);
                       return new APMenuItem(newItem, _parentMenuItems);
                   });
        }

        public IEnumerator GetEnumerator()
        {
            // The enumerator reads through the indexer, so each step goes through the same
            // invocation path as a normal read and yields a new wrapper.
            return new MenuItemEnumerator(this);
        }

        private class MenuItemEnumerator : MarshalByRefObject, IEnumerator
        {
            private readonly APMenuItemCollection collection;
            /// <summary>
            /// Starts before the first element, so MoveNext must be called once before Current is
            /// valid.
            /// </summary>
            private Int32 index = -1;

            public MenuItemEnumerator(APMenuItemCollection collection)
            {
                this.collection = collection;
            }

            public void Reset()
            {
                this.index = -1;
            }

            public object Current
            {
                get
                {
                    // Count is read again on every access, so removing items during enumeration
                    // shortens the walk; outside the range Current throws, as the IEnumerator
                    // contract expects.
                    if (index >= 0 && index < collection.Count)
                    {
                        return collection[index];
                    }
                    throw new InvalidOperationException();
                }
            }

            public bool MoveNext()
            {
                // With 2 items, the first two calls move index to 0 and 1 and return true; the
                // third moves it to 2 and returns false.
                index++;
                return index < collection.Count;
            }
        }

        /// <summary>
        /// Wraps one ToolStripItem; most setters and Click subscription throw SetNotAllowed unless
        /// the item was created through Add or Insert.
        /// </summary>
        private class APMenuItem : MarshalByRefObject, IMenuItem
        {
            private readonly ToolStripItemCollection _parentMenuItems;
            private ToolStripItem _menuItem;
            /// <summary>
            /// Delegates subscribed through this wrapper; the ToolStrip event is hooked once per
            /// wrapper, not once per subscriber.
            /// </summary>
            private readonly List<Delegate> clickEventHandlerList = new List<Delegate>();
            private readonly List<Delegate> openingEventHandlerList = new List<Delegate>();

            public APMenuItem(ToolStripItem item, ToolStripItemCollection parentMenuItems)
            {
                _parentMenuItems = parentMenuItems;
                _menuItem = item;
            }

            /// <summary>
            /// Clears the reference at finalization; menuItem_Activate handles a null item by
            /// borrowing the first parent item as its invocation owner.
            /// </summary>
            ~APMenuItem()
            {
                _menuItem = null;
            }

            public Image Image
            {
                get
                {
                    return InvokeServices.DoInvoke<Image>(() =>
                           {
                               // UiInvoke performs the read on the thread that owns the item's
                               // ToolStrip.
                               return _menuItem.UiInvoke(() => { return _menuItem.Image; });
                           });
                }
                set
                {
                    InvokeServices.DoInvoke(() =>
                           {
                               // Items supplied by the host, rather than created through Add or
                               // Insert, are rejected with SetNotAllowed.
                               if (_menuItem is APMenuBarItem || _menuItem is APMenuSeparatorItem)
                               {
                                   _menuItem.UiInvoke(() => { return _menuItem.Image = value; });
                               }
                               else
                               {
                                   throw ApiExtensions.MakeException(APError.SetNotAllowed);
                               }
                           });
                }
            }

            public Boolean Visible
            {
                get
                {
                    return InvokeServices.DoInvoke<Boolean>(() =>
                           {
                               return _menuItem.UiInvoke(() => { return _menuItem.Visible; });
                           });
                }
                set
                {
                    InvokeServices.DoInvoke<Boolean>(() =>
                           {
                               // Unlike the other setters, Visible has no type check, so it can
                               // also show or hide host-supplied items.
                               return _menuItem.UiInvoke(() => { return _menuItem.Visible = value; });
                           });
                }
            }
            public Object Tag
            {
                get
                {
                    return InvokeServices.DoInvoke<Object>(() =>
                           {
                               return _menuItem.UiInvoke(() => { return _menuItem.Tag; });
                           });
                }
                set
                {
                    InvokeServices.DoInvoke(() =>
                           {
                               if (_menuItem is APMenuBarItem || _menuItem is APMenuSeparatorItem)
                               {
                                   _menuItem.UiInvoke(() => { return _menuItem.Tag = value; });
                               }
                               else
                               {
                                   throw ApiExtensions.MakeException(APError.SetNotAllowed);
                               }
                           });
                }
            }

            public event EventHandler Click
            {
                add
                {
                    // Subscription is limited to API-created items; a duplicate delegate is
                    // ignored, and the ToolStrip Click is hooked only when the first delegate
                    // arrives.
                    if (_menuItem is APMenuBarItem || _menuItem is APMenuSeparatorItem)
                    {
                        // The lock is taken on the UI thread, where the click handler takes it
                        // too, so a caller waiting for the UI thread never holds it.
                        _menuItem.UiInvoke(() =>
                        {
                            lock (this)
                            {
                                if (!this.clickEventHandlerList.Contains(value))
                                {
                                    this.clickEventHandlerList.Add(value);
                                    if (this.clickEventHandlerList.Count == 1)
                                    {
                                        _menuItem.Click += this.menuItem_Activate;
                                    }
                                }
                            }
                        });
                    }
                    else
                    {
                        throw new APException(ResourceService.GetString(APError.SetNotAllowed), APError.SetNotAllowed);
                    }
                }
                remove
                {
                    // Removal makes no type check, and unhooking when the list is already empty
                    // does nothing harmful, because removing an unattached handler from a .NET
                    // event is a no-op.
                    _menuItem.UiInvoke(() =>
                    {
                        lock (this)
                        {
                            if (this.clickEventHandlerList.Contains(value))
                            {
                                this.clickEventHandlerList.Remove(value);
                            }
                            if (this.clickEventHandlerList.Count == 0)
                            {
                                _menuItem.Click -= this.menuItem_Activate;
                            }
                        }
                    });
                }
            }

            public event EventHandler Opening
            {
                add
                {
                    // Opening needs a ToolStripMenuItem because only that type has
                    // DropDownOpening; unlike Click, host menu items qualify too.
                    var tsMenuItem = MenuItem as ToolStripMenuItem;
                    if (tsMenuItem != null)
                    {
                        tsMenuItem.UiInvoke(() =>
                        {
                            lock (this)
                            {
                                if (!this.openingEventHandlerList.Contains(value))
                                {
                                    this.openingEventHandlerList.Add(value);
                                    if (this.openingEventHandlerList.Count == 1)
                                    {
                                        tsMenuItem.DropDownOpening += this.menuItem_DropDownOpening;
                                    }
                                }
                            }
                        });
                    }
                    else
                    {
                        throw new APException(ResourceService.GetString(APError.SetNotAllowed), APError.SetNotAllowed);
                    }
                }
                remove
                {
                    // For an item that is not a menu item, removal is silently ignored, whereas
                    // add throws.
                    var tsMenuItem = _menuItem as ToolStripMenuItem;
                    if (tsMenuItem != null)
                    {
                        tsMenuItem.UiInvoke(() =>
                        {
                            lock (this)
                            {
                                if (this.openingEventHandlerList.Contains(value))
                                {
                                    this.openingEventHandlerList.Remove(value);
                                }
                                if (this.openingEventHandlerList.Count == 0)
                                {
                                    tsMenuItem.DropDownOpening -= this.menuItem_DropDownOpening;
                                }
                            }
                        });
                    }
                }
            }

            public IMenuItemCollection Items
            {
                get
                {
                    return InvokeServices.DoInvoke<APMenuItemCollection>(() =>
                           {
                               // Child collection over this item: its drop-down entries if it has
                               // them, otherwise the same parent collection this item lives in.
                               return new APMenuItemCollection(_parentMenuItems, _menuItem);
                           });
                }
            }

            public Boolean Checked
            {
                get
                {
                    return InvokeServices.DoInvoke<bool>(() =>
                           {
                               // Items that are not ToolStripMenuItem, such as separators, report
                               // false.
                               return _menuItem.UiInvoke<bool>(() => { return _menuItem is ToolStripMenuItem menuItem && menuItem.Checked; });
                           });
                }
                set
                {
                    InvokeServices.DoInvoke(() =>
                           {
                               // Only menu items created by Add or Insert can be checked;
                               // separators and host items throw SetNotAllowed.
                               if (_menuItem is APMenuBarItem)
                               {
                                   if (_menuItem is ToolStripMenuItem tsMenuItem)
                                   {
                                       tsMenuItem.UiInvoke(() => { tsMenuItem.Checked = value; });
                                   }
                               }
                               else
                               {
                                   throw ApiExtensions.MakeException(APError.SetNotAllowed);
                               }
                           });
                }
            }
            public Boolean Enabled
            {
                get
                {
                    return InvokeServices.DoInvoke<bool>(() =>
                           {
                               return _menuItem.UiInvoke<bool>(() => { return _menuItem.Enabled; });
                           });
                }
                set
                {
                    InvokeServices.DoInvoke(() =>
                           {
                               if (_menuItem is APMenuBarItem || _menuItem is APMenuSeparatorItem)
                               {
                                   _menuItem.UiInvoke<bool>(() => { return _menuItem.Enabled = value; });
                               }
                               else
                               {
                                   throw ApiExtensions.MakeException(APError.SetNotAllowed);
                               }
                           });
                }
            }
            public string Text
            {
                get
                {
                    return InvokeServices.DoInvoke<string>(() =>
                           {
                               return _menuItem.UiInvoke<string>(() => { return _menuItem.Text; });
                           });
                }
                set
                {
                    InvokeServices.DoInvoke(() =>
                           {
                               if (_menuItem is APMenuBarItem || _menuItem is APMenuSeparatorItem)
                               {
                                   _menuItem.UiInvoke<string>(() => { return _menuItem.Text = value; });
                               }
                               else
                               {
                                   throw ApiExtensions.MakeException(APError.SetNotAllowed);
                               }
                           });
                }
            }
            private void menuItem_Activate(object sender, EventArgs e)
            {
                // This is the same lock taken by Click add and remove, so the handler list cannot
                // change while it is being dispatched.
                lock (this)
                {
                    // get a valid owner for ui thread invocation
                    ToolStripItem uiMenu = this._menuItem;
                    // If the item reference has been cleared, the first item of the parent
                    // collection stands in as the owner for UI invocation.
                    if (uiMenu == null && this._parentMenuItems.Count > 0)
                    {
                        uiMenu = this._parentMenuItems[0];
                    }
                    // Iterating over a copy lets a handler unsubscribe itself. Click is raised on
                    // the UI thread, so UiBeginInvoke runs each handler inline there, and because
                    // the lock is re-entrant, remove can still proceed from inside a handler.
                    foreach (Delegate del in this.clickEventHandlerList.ToArray())
                    {
                        // Handlers receive this wrapper as the sender, not the underlying
                        // ToolStripItem.
                        uiMenu.UiBeginInvoke(() => del.DynamicInvoke(new object[] { this, e }));
                    }
                }
            }

            private void menuItem_DropDownOpening(object sender, EventArgs e)
            {
                lock (this)
                {
                    // Unlike Click, the live list is iterated, and dispatch goes through
                    // InvokeServices.BeginInvoke with the wrapper as the sender.
                    foreach (Delegate del in this.openingEventHandlerList)
                    {
                        InvokeServices.BeginInvoke(del, new object[] { this, e });
                    }
                }
            }

            /// <summary>
            /// Exposes the wrapped item so the collection's Remove and IndexOf can look it up in
            /// the resolved list.
            /// </summary>
            public ToolStripItem MenuItem
            {
                get
                {
                    return _menuItem;
                }
            }
        }
    }

    /// <summary>
    /// Class associated with a (thread-safe) separator on a menu, toolbar etc.
    /// </summary>
    internal class APMenuSeparatorItem : ToolStripSeparator
    {
        public APMenuSeparatorItem() : base() {}
    }

    /// <summary>
    /// Class associated with a (thread-safe) menu item on a menu, toolbar etc.
    /// </summary>
    internal class APMenuBarItem : ToolStripMenuItem
    {
        public APMenuBarItem(string text) : base(text) { }
    }

    internal static class APMenuExtensions
    {
        /// <summary>
        /// The item must already be on a ToolStrip, because Owner supplies the Control used for
        /// marshalling; Invoke blocks until the UI thread has run the action.
        /// </summary>
        public static void UiInvoke(this ToolStripItem item, Action action)
        {
            if (item.Owner.InvokeRequired)
            {
                item.Owner.Invoke((MethodInvoker)action.Invoke);
            }
            else
            {
                action();
            }
        }

        public static T UiInvoke<T>(this ToolStripItem item, Func<T> action)
        {
            if (item.Owner.InvokeRequired)
            {
                // Control.Invoke takes a Delegate and returns object, so the Func is wrapped in a
                // typed parameterless delegate and the result is cast back to T.
                return (T)item.Owner.Invoke(new InvokerWithReturnDelegate<T>(() =>
                {
                    return action.Invoke();
                }));
            }
            else
            {
                return action();
            }
        }

        /// <summary>
        /// Off the UI thread the action is posted and the call returns without waiting; on the UI
        /// thread the action runs inline and finishes before the method returns.
        /// </summary>
        public static void UiBeginInvoke(this ToolStripItem item, Action action)
        {
            if (item.Owner.InvokeRequired)
            {
                item.Owner.BeginInvoke((MethodInvoker)action.Invoke);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Parameterless delegate with a result, used to pass a Func to Control.Invoke.
        /// </summary>
        private delegate T InvokerWithReturnDelegate<T>();
    }
}
