/*
 * Exposes the main form's menu strip and tool strip to automation callers through IMenuBar,
 * IToolBar and IInvoker, and supplies fixed settings for simple OK/Cancel prompts. Each read or
 * write of a WinForms control is wrapped in an InvokeServices.DoInvoke call, and IInvoker.Invoke
 * forwards to the form's own Control.Invoke. The toolbar collection is a live view over
 * apToolStrip1.Items that builds a fresh APToolbarItem wrapper on each lookup, Insert or Add. A
 * wrapper keeps its own list of click handlers and fans a single Click subscription out to them
 * asynchronously. Two small helpers follow: an owner-form lookup with a fallback to the main form,
 * and a static cancel flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.API.Internal;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.EDID;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.UiModel;
using DalleVex.Common.Controls;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.FenmeVio.UserModel;
using Microsoft.Win32;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Components;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Facade;
#region GrasshopperChangesStartHere

using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

#endregion
namespace DalleVex.FenmeVio.Forms
{
    /// <summary>Main GUI Form, used for all interactions</summary>
    internal partial class MainForm : Form, IStatusBar, IMenuBar, IToolBar, IInvoker
    {
        #region IMenuBar Members
        /// <summary>
        /// Prompt settings with no timeout, no sound, no image and no generator editing; the button
        /// list is built once in the constructor and never changes afterwards.
        /// </summary>
        private class SspPromptSettings : IPromptSettings
        {
            private readonly List<PromptButtonInfo> _buttons;

            public SspPromptSettings(string message, string title, bool ok, bool cancel, bool input = false)
            {
                // A temporary RichTextBox turns the plain message into RTF in the main font, so
                // Message holds RTF markup rather than the text passed in; the box is disposed
                // straight after.
                using (RichTextBox rb = new RichTextBox { Font = Utility.MainFont })
                {
                    rb.Text = message;
                    Message = rb.Rtf;
                }
                Name = title;
                // A prompt that asks for input gets the Question icon; every other prompt gets
                // Information.
                Icon = input ? DalleVex.API.MessageBoxIcon.Question : DalleVex.API.MessageBoxIcon.Information;

                _buttons = new List<PromptButtonInfo>();
                // The sequencer's aux-control settings are read once here, so a button gets an
                // AuxControl only if that control was enabled when the prompt was created.
                var seqProps = DalleVex.FenmeVio.State.Facade.OmManager.Instance.Statebase.Sequencer.SequenceProperties;
                // Buttons are added in the order OK then Cancel; with both flags false the list is
                // empty.
                if (ok) _buttons.Add(new PromptButtonInfo
                {
                    Text = Resources.ButtonOK,
                    DialogResult = DialogResult.OK,
                    AuxControl = seqProps.AuxControlForOkPass.Enabled.Value ? seqProps.AuxControlForOkPass : null,
                    ShowOnPrompt = true
                });
                if (cancel) _buttons.Add(new PromptButtonInfo
                {
                    Text = Resources.ButtonCancel,
                    DialogResult = DialogResult.Cancel,
                    AuxControl = seqProps.AuxControlForCancelAbort.Enabled.Value ? seqProps.AuxControlForCancelAbort : null,
                    ShowOnPrompt = true
                });
                PromptForUserInput = input;
            }

            public IEnumerable<PromptButtonInfo> ButtonInfo { get { return _buttons; } }
            public string Name { get; set; }
            public string Message { get; set; }
            public bool TimeoutEnabled { get { return false; } }
            public double TimeoutSeconds { get { return 0; } }
            public DalleVex.API.MessageBoxIcon Icon { get; private set; }
            public bool PlayAlertSound { get { return false; } }
            public BlobHandle PromptImageHandle { get { return null; } }
            public bool AllowEditGeneratorSettings { get { return false; } }
            /// <summary>
            /// Unlike the buttons, this re-reads the sequencer settings on every get, so it can
            /// differ from what the constructor saw.
            /// </summary>
            public bool RespondsToAuxControl
            {
                get
                {
                    var seqProps = DalleVex.FenmeVio.State.Facade.OmManager.Instance.Statebase.Sequencer.SequenceProperties;
                    return seqProps.AuxControlForOkPass.Enabled.Value || seqProps.AuxControlForCancelAbort.Enabled.Value;
                }
            }
            public bool PromptForUserInput { get; }
        }

        /// <summary>
        /// Each get builds a new APMenuItemCollection over the strip's Items, so callers must not
        /// rely on getting the same instance back.
        /// </summary>
        IMenuItemCollection IMenuBar.Items
        {
            get
            {
                return InvokeServices.DoInvoke<APMenuItemCollection>(delegate
                   {
                       return new APMenuItemCollection(apMenuStrip1.Items);
                   });
            }
        }

        bool IMenuBar.Visible
        {
            get
            {
                return InvokeServices.DoInvoke<bool>(delegate { return this.apMenuStrip1.Visible; });
            }
            set
            {
                // The bool-returning DoInvoke overload is used with an assignment expression; the
                // value it returns is discarded.
                InvokeServices.DoInvoke<bool>(delegate { return this.apMenuStrip1.Visible = value; });
            }
        }
        #endregion

        #region IToolBar members

        /// <summary>
        /// The form implements both IMenuBar and IToolBar, so both properties return the form
        /// itself.
        /// </summary>
        public IMenuBar MenuBar { get { return this; } }

        public IToolBar ToolBar { get { return this; } }

        /// <summary>
        /// Marks buttons created through this API; APToolbarItem setters and Click subscriptions
        /// accept only this type, and the Add/Insert separator checks test for it.
        /// </summary>
        private class APToolbarButtonItem : ToolStripButton
        {
            public APToolbarButtonItem(string text)
            {
                this.Text = text;
            }
        }

        /// <summary>
        /// Holds no copy of the items: every member reads apToolStrip1.Items at call time, so
        /// indexes include designer-created items and separators as well as API buttons.
        /// </summary>
        class ToolbarItemCollection : MarshalByRefObject, IToolBarItemCollection
        {
            private MainForm mainForm;

            public ToolbarItemCollection(MainForm mainForm)
            {
                this.mainForm = mainForm;
            }

            public IToolBarItem this[int index]
            {
                get
                {
                    return InvokeServices.DoInvoke<APToolbarItem>(delegate
                    {
                        ToolStripItemCollection items = this.ToolBar.Items;

                        // An out-of-range index yields null instead of throwing.
                        if (index >= 0 && index < items.Count)
                        {
                            return new APToolbarItem(items[index], mainForm);
                        }
                        return null;
                    });
                }
            }
            private ToolStrip ToolBar
            {
                get { return mainForm.apToolStrip1; }
            }

            public IToolBarItem Insert(int index, string text)
            {
                return Insert(index, text, "", null);
            }

            /// <summary>
            /// Only indexes 0 to Count-1 are accepted; Insert(Count, ...) returns null, so
            /// appending must go through Add.
            /// </summary>
            public IToolBarItem Insert(int index, string text, string tooltipText, Image image)
            {
                return InvokeServices.DoInvoke<APToolbarItem>(delegate
                {
                    ToolStripItemCollection items = this.ToolBar.Items;

                    if (index >= 0 && index < items.Count)
                    {
                        APToolbarButtonItem item = new APToolbarButtonItem(text);
                        item.Image = image;
                        item.ToolTipText = tooltipText;
                        items.Insert(index, item);

                        // If the item before the new button is not an API button, a separator goes
                        // in at the same index and pushes the button to index+1. Example: [File,
                        // Save] with Insert(1, "X") gives [File, X, Save]; File is not an API
                        // button, so the result is [File, separator, X, Save].
                        if (index > 0 && !(items[index - 1] is APToolbarButtonItem))
                        {
                            items.Insert(index, new ToolStripSeparator());
                        }

                        return new APToolbarItem(item as APToolbarButtonItem, mainForm);
                    }
                    return null;
                });
            }

            public int Count
            {
                get
                {
                    return InvokeServices.DoInvoke<int>(delegate
                    {
                        return this.ToolBar.Items.Count;
                    });
                }
            }

            /// <summary>
            /// Only the wrapped item is removed; a separator that Add or Insert put in front of it
            /// stays. Returns false for other IToolBarItem implementations and for items no longer
            /// on the strip.
            /// </summary>
            public bool Remove(IToolBarItem toolItem)
            {
                return InvokeServices.DoInvoke<bool>(delegate
                {
                    if (toolItem is APToolbarItem)
                    {
                        ToolStripItem item = ((APToolbarItem)toolItem).ToolItem;
                        ToolStripItemCollection items = this.ToolBar.Items;

                        if (items.Contains(item))
                        {
                            items.Remove(item);
                            return true;
                        }
                    }
                    return false;
                });
            }

            /// <summary>
            /// Finds the wrapped item by reference on the strip; -1 for foreign implementations or
            /// removed items.
            /// </summary>
            public int IndexOf(IToolBarItem toolItem)
            {
                return InvokeServices.DoInvoke<int>(delegate
                {
                    if (toolItem is APToolbarItem)
                    {
                        ToolStripItem item = ((APToolbarItem)toolItem).ToolItem;
                        ToolStripItemCollection items = this.ToolBar.Items;

                        if (items.Contains(item))
                        {
                            return items.IndexOf(item);
                        }
                    }
                    return -1;
                });
            }

            public IToolBarItem Add(string text)
            {
                return Add(text, "", null);
            }

            /// <summary>
            /// Always appends. Example: [A, B] gives n = 2; B is not an API button, so a separator
            /// is inserted at 2, giving [A, B, separator, button]. A second Add gets n = 4 after a
            /// button and adds no separator.
            /// </summary>
            public IToolBarItem Add(string text, string tooltipText, Image image)
            {
                return InvokeServices.DoInvoke<APToolbarItem>(delegate
                {
                    ToolStripItemCollection items = this.ToolBar.Items;
                    APToolbarButtonItem buttonItem = new APToolbarButtonItem(text);
                    buttonItem.ToolTipText = tooltipText;
                    buttonItem.Image = image;
                    int n = items.Add(buttonItem);

                    if (n > 0 && !(items[n - 1] is APToolbarButtonItem))
                    {
                        items.Insert(n, new ToolStripSeparator());
                    }

                    return new APToolbarItem(buttonItem, mainForm);
                });
            }

            /// <summary>
            /// The enumerator goes back through Count and the indexer at each step, so each Current
            /// builds a new wrapper and reflects changes made to the strip during enumeration.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return new ToolBarItemEnumerator(this);
            }

            class ToolBarItemEnumerator : MarshalByRefObject, System.Collections.IEnumerator
            {
                private ToolbarItemCollection collection;
                /// <summary>
                /// Starts at -1, so MoveNext must be called before the first Current.
                /// </summary>
                private int index = -1;

                public ToolBarItemEnumerator(ToolbarItemCollection collection)
                {
                    this.collection = collection;
                }

                public void Reset()
                {
                    index = -1;
                }

                public object Current
                {
                    get
                    {
                        // Before the first MoveNext or past the end, Current throws
                        // InvalidOperationException, as the IEnumerator contract expects.
                        if (index >= 0 && index < collection.Count)
                        {
                            return collection[index];
                        }
                        throw new InvalidOperationException();
                    }
                }

                public bool MoveNext()
                {
                    index++;
                    return index < collection.Count;
                }
            }

            /// <summary>
            /// Wraps one ToolStripItem. Getters and the Visible setter work on any item, while the
            /// other setters and Click subscriptions accept only API buttons and throw
            /// InvalidToolBarItem for anything else.
            /// </summary>
            class APToolbarItem : MarshalByRefObject, IToolBarItem
            {
                /// <summary>
                /// Handlers registered through this wrapper; duplicates are skipped on add. Because
                /// the collection makes a new wrapper per lookup, two wrappers over one button keep
                /// separate lists and each hooks Click.
                /// </summary>
                private List<Delegate> clickEventHandlerList = new List<Delegate>();
                private ToolStripItem _toolItem;
                private MainForm mainForm;


                public APToolbarItem(ToolStripItem item, MainForm mainForm)
                {
                    this.mainForm = mainForm;
                    _toolItem = item;
                }

                /// <summary>
                /// Drops the references to the form and the item when the wrapper is finalized.
                /// </summary>
                ~APToolbarItem()
                {
                    mainForm = null;
                    _toolItem = null;
                }

                public Image Image
                {
                    get { return InvokeServices.DoInvoke< Image>(delegate 
                    {
                        return _toolItem.Image;
                     }); }
                    set
                    {
                        InvokeServices.DoInvoke(delegate
                        {
                            if (_toolItem is APToolbarButtonItem)
                            {
                                _toolItem.Image = value;
                            }
                            else
                                throw ApiExtensions.MakeException(APError.InvalidToolBarItem);
                        });
                    }
                }

                public bool Visible
                {
                    get { return InvokeServices.DoInvoke<bool>(delegate { return _toolItem.Visible; }); }
                    set 
                    {
                        InvokeServices.DoInvoke<bool>(delegate { return this._toolItem.Visible = value; }); 
                    }

                }

                public System.Object Tag
                {
                    get { return InvokeServices.DoInvoke<object>(delegate { return _toolItem.Tag; }); }
                    set
                    {
                        InvokeServices.DoInvoke(delegate
                        {
                            if (_toolItem is APToolbarButtonItem)
                            {
                                _toolItem.Tag = value;
                            }
                            else
                                throw ApiExtensions.MakeException(APError.InvalidToolBarItem);
                        });
                    }
                }

                public event System.EventHandler Click
                {
                    // The list is checked and changed under a lock on the wrapper, and the item's
                    // Click is hooked only when the first handler arrives, so one click runs
                    // ToolItem_Activate once.
                    add
                    {
                        lock (this)
                        {

                            if (this._toolItem is APToolbarButtonItem)
                            {
                                if (!clickEventHandlerList.Contains(value))
                                    this.clickEventHandlerList.Add(value);

                                if (this.clickEventHandlerList.Count == 1)
                                {
                                    this._toolItem.Click += new System.EventHandler(this.ToolItem_Activate);
                                }
                            }
                            else
                                throw ApiExtensions.MakeException(APError.InvalidToolBarItem);
                        }
                    }

                    // When the last handler goes, the Click hook is removed. Removing from an
                    // already empty list repeats the unhook, which .NET treats as a no-op.
                    remove
                    {
                        lock (this)
                        {

                            if (clickEventHandlerList.Contains(value))
                                this.clickEventHandlerList.Remove(value);

                            if (this.clickEventHandlerList.Count == 0)
                            {
                                this._toolItem.Click -= new System.EventHandler(this.ToolItem_Activate);
                            }
                        }
                    }
                }

                public bool Checked
                {
                    get
                    {
                        return InvokeServices.DoInvoke<bool>(delegate 
                        {
                            // Items that are not ToolStripButtons report unchecked instead of
                            // throwing.
                            return _toolItem is ToolStripButton && ((ToolStripButton)_toolItem).Checked;
                        });
                    }
                    set
                    {
                        InvokeServices.DoInvoke(delegate() 
                        {
                            if (_toolItem is APToolbarButtonItem)
                            {
                                ((ToolStripButton)_toolItem).Checked = value;
                            }
                            else
                                throw ApiExtensions.MakeException(APError.InvalidToolBarItem);
                        });
                    }
                }

                public bool Enabled
                {
                    get
                    {
                        return InvokeServices.DoInvoke<bool>(delegate { return _toolItem.Enabled; });
                    }
                    set
                    {
                        InvokeServices.DoInvoke(delegate 
                        {
                            if (_toolItem is APToolbarButtonItem)
                            {
                                _toolItem.Enabled = value;
                            }
                            else
                                throw ApiExtensions.MakeException(APError.InvalidToolBarItem);
                        });
                    }
                }

                public string Text
                {
                    get
                    {
                        return InvokeServices.DoInvoke<string>(delegate
                        {
                            return _toolItem.Text;
                        });
                    }
                    set
                    {
                        InvokeServices.DoInvoke(delegate()
                        {
                            if (_toolItem is APToolbarButtonItem)
                            {
                                _toolItem.Text = value;
                            }
                            else
                                throw ApiExtensions.MakeException(APError.InvalidToolBarItem);
                        });
                    }
                }

                /// <summary>
                /// Each handler is queued through InvokeServices.BeginInvoke with this wrapper as
                /// sender, not the ToolStripItem. The lock keeps the list from changing while it is
                /// walked.
                /// </summary>
                void ToolItem_Activate(object sender, System.EventArgs e)
                {
                    lock (this)
                    {
                        foreach (Delegate d in this.clickEventHandlerList)
                        {
                            InvokeServices.BeginInvoke(d, this, e);
                        }
                    }
                }

                /// <summary>
                /// Returns the raw item without DoInvoke; Remove and IndexOf use it to match by
                /// reference.
                /// </summary>
                public ToolStripItem ToolItem
                {
                    get { return this._toolItem; }
                }

                public string ToolTipText
                {
                    get { return InvokeServices.DoInvoke<string>(delegate { return _toolItem.ToolTipText; }); }
                    set
                    {
                        InvokeServices.DoInvoke(delegate()
                        {
                            if (_toolItem is APToolbarButtonItem)
                            {
                                _toolItem.ToolTipText = value;
                            }
                            else
                                throw ApiExtensions.MakeException(APError.InvalidToolBarItem);
                        });
                    }
                }

                /// <summary>
                /// Resolves to the owning form, which is itself the IToolBar.
                /// </summary>
                public IToolBar Parent { get { return InvokeServices.DoInvoke<IToolBar>(delegate { return this.mainForm.ToolBar; }); } }
            }
        }


        /// <summary>
        /// Each get creates a new collection object over the same strip.
        /// </summary>
        IToolBarItemCollection IToolBar.Items
        {
            get
            {
                return InvokeServices.DoInvoke(delegate { return new ToolbarItemCollection(this); });
            }
        }

        bool IToolBar.Visible
        {
            get
            {
                return InvokeServices.DoInvoke<bool>(delegate { return this.apToolStrip1.Visible; });
            }
            set
            {
                InvokeServices.DoInvoke<bool>(delegate { return this.apToolStrip1.Visible = value; });
            }
        }

        #endregion

        #region IInvoker Members

        bool IInvoker.IsHandleCreated
        {
            get { return IsHandleCreated; }
        }

        bool IInvoker.Disposing
        {
            get { return Disposing; }
        }

        /// <summary>
        /// Control.Invoke runs the delegate on the thread that owns the form's handle and blocks
        /// until it returns its result.
        /// </summary>
        object IInvoker.Invoke(Delegate invokerDelegate)
        {
            return Invoke(invokerDelegate);
        }
        #endregion
    }
    internal static class FormExtensions
    {
        /// <summary>FindForm will return null if the control is currently not on a 
        /// form, which will cause some dialogs to be centered on the desktop.
        /// In every case except for non-modal, we don't want this.</summary>
        public static Form FindOwnerForm(this Control c)
        {
            // A null control or a control that is not on a form falls back to
            // InstanceMgr.MainForm.
            var form = c?.FindForm();
            return form ?? InstanceMgr.MainForm; // just in case
        }
    }
    /// <summary>
    /// A single static flag shared by all callers, with no synchronization around it; Reset clears
    /// it so a new operation does not see an earlier cancel request.
    /// </summary>
    internal static class GUIOperationCanceller
    {
        public static bool CancelCurrentOperation { get; set; }
        public static void Reset() { CancelCurrentOperation = false; }
    }
}
