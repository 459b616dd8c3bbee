/*
 * A drop-down list that mirrors the signal names of a connected selector and lets the user pick
 * one, create a new definition, or load a signal file. Connect stores the selector and callbacks,
 * subscribes to its change event and fills the list through UpdateCombo, which also runs after
 * every handled selection. The load-file entry is always last, and the create-new entry sits just
 * before it only when CanCreateNewSignals is true. OnSelectedIndexChanged acts on the chosen
 * position in that order, and Disconnect, called from Dispose, unhooks the event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Common.Controls;
using DalleVex.Common;

namespace DalleVex.FenmeVio.GeneratorControls
{
    internal class SignalSelectorComboBox : ComboBox
    {
        public SignalSelectorComboBox()
        {
            InitializeComponent();

            // Wheel scrolling is swallowed so that moving the mouse over the control cannot change
            // the selection and set off a load or a confirmation prompt.
            this.MouseWheel += new MouseEventHandler(SignalSelectorComboBox_MouseWheel);
        }

        Forms.ISignalSelector _selector;
        Func<string> promptUserForFileName;
        Func<IWin32Window, bool> confirmUserSelection;
        Func<string, string> _editNewItem;

        /// <summary>
        /// Must be called before UpdateCombo or any selection handling, since both read _selector;
        /// the confirm and edit callbacks are optional and are skipped when null.
        /// </summary>
        public void Connect(Forms.ISignalSelector sel, Func<string> promptUser, Func<IWin32Window, bool> confirmSelection = null, Func<string, string> editNewItem = null)
        {
            _selector = sel;
            _selector.SignalDefinitionChanged += new EventHandler(generator_SignalDefinitionChanged);
            promptUserForFileName = promptUser;
            confirmUserSelection = confirmSelection;
            _editNewItem = editNewItem;
            UpdateCombo();
        }

        /// <summary>
        /// WinForms delivers MouseWheel arguments as HandledMouseEventArgs, and setting Handled
        /// stops the default change of item.
        /// </summary>
        void SignalSelectorComboBox_MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        void generator_SignalDefinitionChanged(object sender, EventArgs e)
        {
            UpdateCombo();
        }

        public void UpdateCombo()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            // The current index is the fallback; it is replaced when a rebuilt item matches the
            // selector's SelectedSignal.
            int selectedIndex = SelectedIndex;
            Items.Clear();
            using (Graphics graphics = this.CreateGraphics())
            {
                int Width = this.Width;
                // Get thr rset of the list of signal definitions.
                foreach (string v in _selector.SignalNames)
                {
                    int newIndex = Items.Add(v);
                    if (v == _selector.SelectedSignal)
                    {
                        selectedIndex = newIndex;
                    }
                    // The drop-down grows to fit the longest name plus ten percent, e.g. a
                    // 120-pixel control with a name measuring 150 gives 165, but never shrinks
                    // below the control width.
                    Width = Math.Max(Width, (int)(graphics.MeasureString(v, this.Font).Width * 1.1));
                }
                DropDownWidth = Width;
            }

            // Add an emplty item so that we can offer an option always to create new signal definitions..
            // Only do this if the file is editable.
            if (_selector.CanCreateNewSignals)
            { 
                // The position of this entry and the load entry, counted from the end, is how
                // OnSelectedIndexChanged tells them apart, so they must stay last and in this
                // order.
                Items.Add(ResourceService.GetString(ResourceString.sEmptyComboItem));
            }

            // Add the option to load a signal file.
            Items.Add(ResourceService.GetString(GeneratorType.Custom));

            // If the item was previously selected then select it again, otherwise select the first item.
            this.SelectedIndex = (selectedIndex < Items.Count && selectedIndex != -1) ? selectedIndex : 0;

            // At most 25 rows are shown before the list scrolls.
            MaxDropDownItems = Math.Min(25, Items.Count);
        }

        /// <summary>
        /// The items are rebuilt just before the list opens so it shows current names, and the
        /// previous item is reselected by value rather than by index; the width is not recalculated
        /// here.
        /// </summary>
        protected override void OnDropDown(EventArgs e)
        {
            object prevSelectedItem = this.SelectedItem;
            Items.Clear();
            Items.AddRange(_selector.SignalNames);
            // Add an emplty item so that we can offer an option always to create new signal definitions..
            // Only do this if the file is editable.
            if (_selector.CanCreateNewSignals)
            {
                Items.Add(ResourceService.GetString(ResourceString.sEmptyComboItem));
            }
            // Add the option to load a signal file.
            Items.Add(ResourceService.GetString(GeneratorType.Custom));
            this.SelectedItem = prevSelectedItem;
            this.Refresh();
        }

        /// <summary>
        /// Remembers the last handled index so that repeated notifications for the same position,
        /// such as those raised while UpdateCombo reselects an item, are ignored.
        /// </summary>
        int lastSelectedIndex = -1;
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            toolTip1.SetToolTip(this, "");
            base.OnSelectedIndexChanged(e);
            if (_selector == null)
                return;
            if (this.SelectedIndex == lastSelectedIndex) 
                return; 
            lastSelectedIndex = this.SelectedIndex;

            // Becomes true once the user agrees to replace an existing entry; the retry then
            // reuses the same file names and passes true as the third argument to LoadSignalFile.
            bool replaceOnFail = false;

            //  User has selected load customer signal file?...
            if (this.SelectedIndex == this.Items.Count - 1)
            {
                string selectedFilename = "";
                string editableFile = string.Empty;
                // Only the catch for an existing blob handle loops again, through continue; every
                // other path ends in break.
                while (true) { 
                    
                    // Clears an editable copy left from an earlier pass, except while a
                    // replacement retry still needs it.
                    if (System.IO.File.Exists(editableFile) && !replaceOnFail)
                    {
                        System.IO.File.Delete(editableFile);
                        editableFile = string.Empty;
                    }
                    try
                    {
                        if (confirmUserSelection == null || confirmUserSelection(this))
                        {
                            if (string.IsNullOrEmpty(selectedFilename))
                            { 
                                // The user is asked for a file only on the first pass; a retry
                                // keeps the chosen name.
                                selectedFilename = promptUserForFileName();
                            }

                            if (!string.IsNullOrEmpty(selectedFilename))
                            {
                                if (_editNewItem != null)
                                {
                                    if (!replaceOnFail)
                                    {
                                        // The callback turns the chosen file into an editable file
                                        // path; it is not called again on a retry, so the same
                                        // copy is reloaded.
                                        editableFile = _editNewItem(selectedFilename);
                                    }

                                    // An empty path from the callback means nothing is loaded.
                                    if (!string.IsNullOrEmpty(editableFile))
                                    {
                                        _selector.LoadSignalFile(editableFile, false, replaceOnFail);
                                    }
                                }
                                else
                                {
                                      _selector.LoadSignalFile(selectedFilename, false, replaceOnFail);
                                }
                            }

                        }
                        break;
                    }
                    catch (DalleVex.Core.BlobHandleExistsException ex)
                    {
                        // The helper decides from the exception and file name whether a
                        // replacement was requested; only then is the load retried.
                        if (DalleVex.Common.Controls.Utility.HandleBlobExistsExceptionAndDoReplaceIfRequested(ex, selectedFilename))
                        {
                            replaceOnFail = true;
                            continue;
                        }
                        break;
                    }
                    catch (APException ex)
                    {
                        FenmeVio.UserModel.Services.ErrorService.ReportError(ex, false);
                        break;
                    }
                    catch (Exception ex)
                    {
                        FenmeVio.UserModel.Services.ErrorService.ReportError(APError.OMObjectInvalidOrMissing.MakeException(ex), false);
                        break;
                    }
                    finally
                    {
                        // The finally block also runs on continue; replaceOnFail is already true
                        // then, so the editable copy survives for the retry, and the list is
                        // rebuilt after every pass.
                        if (System.IO.File.Exists(editableFile) && !replaceOnFail)
                        {
                            System.IO.File.Delete(editableFile);
                        }
                        UpdateCombo();
                    }
                }
            }
            //  User has selected create new signal definition?...
            else if (this.SelectedIndex == this.Items.Count - 2 && _selector.CanCreateNewSignals)
            {
                // Passing false matches the false passed to LoadSignalFile; the rebuilt list then
                // picks up the new definition if the selector reports it as selected.
                _selector.CreateNewSignalDefinition(false);
                UpdateCombo();
            }
            //  User has selected a known signal definition?...
            else
            {
                try
                {
                    // Nothing is done when the chosen name is already the selector's current
                    // signal, and the confirm callback can veto the change.
                    if (SelectedItem.ToString() != _selector.SelectedSignal)
                    {
                        if (confirmUserSelection == null || confirmUserSelection(this))
                        {
                            _selector.SelectedSignal = SelectedItem.ToString();
                        }
                    }
                }
                catch (APException ex)
                {
                    FenmeVio.UserModel.Services.ErrorService.ReportError(ex, false);
                }
                catch (Exception ex)
                {
                    FenmeVio.UserModel.Services.ErrorService.ReportError(APError.OMObjectInvalidOrMissing.MakeException(ex), false);
                }
                finally
                {
                    // Rebuilding from the selector makes a vetoed or failed choice fall back to
                    // the selector's actual selection.
                    UpdateCombo();
                }
            }
            // The tooltip is cleared at the start and set here to the final displayed text.
            toolTip1.SetToolTip(this, this.Text);
        }

        /// <summary>
        /// Removing the handler with a new delegate works because delegates compare equal by target
        /// and method; the confirm and edit callbacks are left in place.
        /// </summary>
        public void Disconnect()
        {
            if (_selector != null)
            {
                _selector.SignalDefinitionChanged -= new EventHandler(generator_SignalDefinitionChanged);
                _selector = null;
            }
            promptUserForFileName = null;
        }

        /// <summary>
        /// Disconnecting during disposal drops the selector's event reference to this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
                Disconnect();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;
        private ToolTip toolTip1;

        /// <summary>
        /// The tooltip is owned by the components container, so disposing the container also
        /// disposes the tooltip.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new ToolTip(this.components);
            this.SuspendLayout();
            this.ResumeLayout(false);

        }
    }
}
