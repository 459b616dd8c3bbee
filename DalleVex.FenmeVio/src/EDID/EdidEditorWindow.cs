/*
 * Runs a dialog that shows an EDID as a property grid, with a hex view that can be hidden and a
 * list of validation warnings below it. The user can load, edit, restructure and save the EDID
 * unless the dialog is opened read-only. Bytes arrive through the constructor or the load commands
 * and pass through LoadEdid, which parses them into an Edid. Every Edid built here shares one
 * EdidPropertyRules instance that collects warnings and errors, and DisplayEdid binds the result
 * to the grid, hex box and warnings list. Each property change returns through
 * edid_PropertyChanged, which parses the serialized bytes again to refresh warnings and then
 * updates the views and menu states. Closing paths ask about unsaved changes and set DialogResult,
 * and the caller reads the final bytes from EdidBytes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Common.Controls;
using DalleVex.Core;
using DalleVex.EDID;
using DalleVex.EDID.Forms;

using TreeView = System.Windows.Forms.TreeView;
using DalleVex.Components;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.AppServices;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.Controls;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.EDID
{
    internal partial class EdidEditorWindow : Form
    {
        /// <summary>
        /// Set once by the constructor. It hides the editing commands, and it makes
        /// edid_PropertyChanged rebuild the model from originalEdidBytes instead of keeping an
        /// edit.
        /// </summary>
        readonly bool readOnly;
        /// <summary>
        /// Copy of the last bytes that LoadEdid parsed without error, or a clone of the default
        /// EDID when the first parse fails. Failed loads fall back to it, and read-only mode
        /// rebuilds from it. Loading from a file does not update it.
        /// </summary>
        byte[] originalEdidBytes;
        /// <summary>
        /// One validator shared by every Edid this window builds. DisplayWarnings and DisplayErrors
        /// empty it after reading, so it must be cleared before each new parse or warnings from
        /// different parses would mix.
        /// </summary>
        readonly EdidPropertyRules propertyValidator;
        /// <summary>
        /// The Edit menu's top-level items, captured once. The same instances are moved between the
        /// Edit menu and the context menu, and this list is how both the menu handlers and
        /// UpdateMenuItemEnabledState find them wherever they currently sit.
        /// </summary>
        readonly List<ToolStripItem> editMenuItems;
        /// <summary>
        /// Replaced with a new provider over freshly serialized bytes on every UpdateHexView call.
        /// </summary>
        APByteProvider byteProvider;

        /// <summary>
        /// Current model shown in the grid. It is null only between DisposeEdid and the next
        /// assignment.
        /// </summary>
        private DalleVex.EDID.Edid edid;
        /// <summary>
        /// Drives the discard and save prompts in LoadEdid, the file loader, the Close command and
        /// OnFormClosing.
        /// </summary>
        bool edidChanged;

        /// <summary>
        /// Builds the window around edidData. Setting readOnly to true turns it into a viewer with
        /// no load or edit commands.
        /// </summary>
        public EdidEditorWindow(byte[] edidData, bool readOnly)
        {
            // Must run first, because every control used below is created here.
            this.InitializeComponent();
            
            this.Icon = StaticResources.AppIcon;
            this.propertyValidator = new EdidPropertyRules();

            // Captures the items before any menu-opening handler moves them, because the Edit
            // menu's DropDownItems stops being a reliable source once the items have been moved.
            this.editMenuItems = new List<ToolStripItem>();
            foreach (ToolStripItem item in this.editToolStripMenuItem.DropDownItems)
            {
                this.editMenuItems.Add(item);
            }

            // create known Manufacturer Specified Tags
            // Add
            if (this.addManufacturerSpecifiedToolStripMenuItem != null)
            {
                // Replaces the placeholder submenu item with one item per manufacturer-specified
                // tag. Each new item carries its block type in Tag for the handler.
                populateManufactureSpecifiedMenu(this.addManufacturerSpecifiedToolStripMenuItem, this.menuButtonItemManufacturerSpecifiedType_Activate);
            }

            // Replace
            if (this.replaceManufacturerSpecifiedToolStripMenuItem != null)
            {
                populateManufactureSpecifiedMenu(this.replaceManufacturerSpecifiedToolStripMenuItem, this.menuButtonItemReplaceManufacturerSpecifiedDescription_Activate);
            }

            // Alpha 100 blends the highlight colour into a translucent shadow for the selection in
            // the pane that is not focused.
            this.hexBox1.ShadowSelectionColor = Color.FromArgb(100, SystemColors.Highlight);

            // Assigned before the visibility settings below, because they all read it.
            this.readOnly = readOnly;

            // The Help button opens a different topic for the viewer and for the editor.
            this.helpContextProvider1.SetContextId(this,
                this.readOnly
                    ? HelpContextId.TelviRixViewEDIDDialog
                    : HelpContextId.TelviRixEditEDIDDialog);

            this.loadEDIDFromToolStripMenuItem.Visible = !this.readOnly;
            this.toolStripDropDownButtonLoadEdid.Visible = !this.readOnly;
            this.editToolStripMenuItem.Visible = !this.readOnly;

            this.contextMenuStrip1.Enabled = !this.readOnly;
            this.restoreDefaultTelviRixEDIDToolStripMenuItem.Visible = !this.readOnly;
            this.toolStripSeparatorRestore.Visible = !this.readOnly;

            this.toolStripSeparatorAdd.Visible = !this.readOnly;
            this.toolStripSeparatorDelete2.Visible = !this.readOnly;

            // The toolbar button for adding a timing extension block stays hidden in both modes.
            // UpdateMenuItemEnabledState also hides the matching Edit menu item.
            this.toolStripButtonAddTimingExtensionBlock.Visible = false;
            this.toolStripButtonAddTimingExtensionBlock.Visible = false;

            // In read-only mode the delete and move buttons are hidden and the delete item is
            // disabled, while the context menu is already disabled above.
            this.toolStripButtonDeleteSelected.Visible = !this.readOnly;
            this.toolStripButtonMoveUp.Visible = !this.readOnly;
            this.toolStripButtonMoveDown.Visible = !this.readOnly;
            this.deleteSelectedItemToolStripMenuItem.Enabled = !this.readOnly;

            // In read-only mode OK becomes a Close button moved into Cancel's place, and Cancel is
            // hidden. Escape still maps to the hidden Cancel button.
            if (this.readOnly)
            {
                this.buttonOK.Text = Resources.ButtonClose;
                this.buttonOK.Location = this.buttonCancel.Location;
                this.buttonCancel.Visible = false;
            }

            // edidChanged is still false here, so LoadEdid does not ask about discarding changes.
            this.LoadEdid(edidData);

            // LoadEdid marks a successful load as a change. Resetting the flag makes the initial
            // bytes count as unchanged, so closing at once does not prompt.
            this.edidChanged = false;

        }

        /// <summary>
        /// Parses edidData into a new model after optional confirmation. On success it keeps a
        /// private copy of the bytes. On APException it rebuilds from the fallback bytes and
        /// reports the error. Both paths then bind the model to the views and refresh the menu
        /// states.
        /// </summary>
        void LoadEdid(byte[] edidData)
        {
            // Declining the prompt leaves the current model and views untouched.
            if (this.edidChanged)
            {
                DialogResult answer = MessageBox.Show(this.Owner, Resources.DiscardEdidChanges,
                    Resources.EdidChangedTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (answer != DialogResult.Yes)
                {
                    return;
                }
            }

            try
            {
                // Drops warnings left by the previous model so the list shows only this parse.
                this.propertyValidator.ClearWarnings();
                // The validator is passed in so that parsing records its warnings there for
                // DisplayEdid to show.
                edid = new Edid(edidData, readOnly, this.propertyValidator);
                // Copies the bytes so the fallback does not share the caller's array.
                originalEdidBytes = new byte[edidData.Length];
                edidData.CopyTo(originalEdidBytes, 0);
                // Counts a successful load as a change, so closing afterwards asks whether to keep
                // it.
                this.edidChanged = true;
            }
            catch (APException e)
            {
                // Discards warnings produced by the failed parse before the fallback parse adds
                // its own.
                this.propertyValidator.ClearWarnings();
                // The new bytes failed to parse, so the editor rebuilds from the last bytes that
                // did parse, or from the default EDID when nothing has parsed yet. The error is
                // then reported, and the editor stays usable.
                if (this.originalEdidBytes == null)
                {
                    // With no earlier good bytes, the fallback is a clone of the default EDID, so
                    // the shared default array is never handed to an Edid.
                    this.originalEdidBytes = (byte[])HdmiInputKind.DefaultTelviRixEDID.Clone();
                }
                edid = new Edid(this.originalEdidBytes, false, this.propertyValidator);
                // Reported after the fallback model exists, so the window has something to show
                // once the error is dismissed.
                DalleVex.FenmeVio.UserModel.Services.ErrorService.ReportError(e);
            }

            // Runs after either branch and attaches the change handler to whichever model was
            // built.
            DisplayEdid();
            UpdateMenuItemEnabledState(this.editMenuItems);
        }

        /// <summary>
        /// Keeps the message column filling the list's width whenever the window is resized.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // A width of -2 sizes a list view's last column to fill the remaining space.
            this.listViewWarnings.Columns[2].Width = -2;
        }

        /// <summary>
        /// Restores the layout saved by OnFormClosed. Each preference defaults to the designer's
        /// current value, and the hex pane defaults to hidden.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (readOnly)
            {
                this.Text = Resources.EdidViewerTitle;
            }

            // Load previous settings
            SystemPreferences syspref = SystemPreferences.Instance;
            // These key names must match the ones written in OnFormClosed, or saved layouts will
            // not be found.
            int splitterDist = syspref.GetNamedItemPreferenceInt(Name, "EdidHexSplitter", splitContainerEdidAndHex.SplitterDistance);
            splitContainerEdidAndHex.SplitterDistance = splitterDist;

            splitterDist = syspref.GetNamedItemPreferenceInt(Name, "EdidWarningsSplitter", splitContainerEdidAndWarnings.SplitterDistance);
            splitContainerEdidAndWarnings.SplitterDistance = splitterDist;

            bool bVisisble = syspref.GetNamedItemPreferenceBool(Name, "EdidHexVisible", false);
            // The collapsed state and the toolbar toggle's Checked value are set together, because
            // buttonItemShowEdidBytes_Activate flips both and expects them to agree.
            splitContainerEdidAndHex.Panel2Collapsed = !bVisisble;
            toolStripButtonShowEdidBytes.Checked = bVisisble;

            // Evaluated again once the window is visible, because the grid may now have a selected
            // item.
            this.UpdateMenuItemEnabledState(this.editMenuItems);
        }

        /// <summary>
        /// Restores window placement using the form's Name as the key. OnFormClosed saves it under
        /// the same key.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            WindowUtilities.RestoreWindowPreferences(this, Name);
        }

        /// <summary>
        /// Saves the pane layout as local preferences and the window placement as a global
        /// preference.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            SystemPreferences syspref = SystemPreferences.Instance;
            syspref.StoreNamedItemPreferenceBool(Name, "EdidHexVisible", !splitContainerEdidAndHex.Panel2Collapsed, PreferencesType.Local);
            syspref.StoreNamedItemPreferenceInt(Name, "EdidHexSplitter", splitContainerEdidAndHex.SplitterDistance, PreferencesType.Local);
            syspref.StoreNamedItemPreferenceInt(Name, "EdidWarningsSplitter", splitContainerEdidAndWarnings.SplitterDistance, PreferencesType.Local);

            WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.Global);

            base.OnFormClosed(e);
        }

        /// <summary>
        /// Bytes serialized from the current model, or null if none exists. The File menu compares
        /// them against the default EDID.
        /// </summary>
        public byte[] EdidBytes
        {
            get
            {
                if (this.edid == null)
                {
                    return null;
                }

                return this.edid.GetBytes();
            }
        }

        /// <summary>
        /// Unsubscribes before disposing, so a disposed model cannot call back into the window.
        /// Setting the field to null makes a second call do nothing.
        /// </summary>
        private void DisposeEdid()
        {
            if (this.edid != null)
            {
                this.edid.PropertyChanged -= this.edid_PropertyChanged;
                this.edid.Dispose();
            }

            this.edid = null;
        }

        /// <summary>
        /// Loads an EDID from a file the user picks, after the same discard confirmation LoadEdid
        /// uses. A failed parse falls back to originalEdidBytes. A file load does not replace
        /// originalEdidBytes.
        /// </summary>
        private void menuButtonItemLoadFromFile_Activate(object sender, EventArgs e)
        {
            if (this.edidChanged)
            {
                DialogResult answer = MessageBox.Show(this.Owner, Resources.DiscardEdidChanges,
                    Resources.EdidChangedTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (answer != DialogResult.Yes)
                {
                    return;
                }
            }

            // Cancelling the file dialog leaves the current model in place.
            DialogResult result = openFileDialog1.ShowDialog(this.Owner);
            if (result == DialogResult.OK)
            {
                // The old model is disposed before the file is parsed, which is why the failure
                // path rebuilds a model from originalEdidBytes instead of keeping the old one.
                this.DisposeEdid();
                Edid newEdid = null;
                try
                {
                    newEdid = new Edid(openFileDialog1.FileName, this.propertyValidator);
                    this.edid = newEdid;
                }
                catch (APException exc)
                {
                    // newEdid is still null if the constructor threw. This branch only matters
                    // when the exception came after construction.
                    if (newEdid != null)
                    {
                        newEdid.Dispose();
                    }

                    this.edid = new Edid(this.originalEdidBytes, false, this.propertyValidator);
                    DalleVex.FenmeVio.UserModel.Services.ErrorService.ReportError(exc);
                }

                // Set on both paths, so the fallback model also counts as changed.
                this.edidChanged = true;

                // DisplayEdid attaches the change handler to the new model. Without it, edits
                // would not refresh the warnings or the hex view.
                this.DisplayEdid();
                UpdateMenuItemEnabledState(this.editMenuItems);
            }
        }


        /// <summary>
        /// Binds the current model to the grid, hex view and warnings list. Each call adds one
        /// PropertyChanged subscription, so callers invoke it once per Edid instance.
        /// </summary>
        private void DisplayEdid()
        {
            this.edid.PropertyChanged += this.edid_PropertyChanged;

            this.propertyGrid1.SelectedObject = this.edid;
            this.UpdateHexView();
            // Runs last, because DisplayWarnings clears the validator after reading it.
            this.DisplayWarnings();
        }

        /// <summary>
        /// Reports the single error, if any, that the validator recorded during the last change,
        /// then clears it so it is not reported twice.
        /// </summary>
        private void DisplayErrors()
        {
            if (this.propertyValidator.Error != null)
            {
                DalleVex.FenmeVio.UserModel.Services.ErrorService.ReportError(this.propertyValidator.Error);
            }

            this.propertyValidator.ClearErrors();
        }

        /// <summary>
        /// Rebuilds the warnings list from the validator, then clears the validator. Each row has
        /// an empty first column for the icon, then the property name and the message.
        /// </summary>
        private void DisplayWarnings()
        {
            this.listViewWarnings.Items.Clear();

            foreach (EdidValidationWarning warning in this.propertyValidator.Warnings)
            {
                ListViewItem lvw = new ListViewItem("");
                // Uses the last image in the list. The designer registers seven images, so Count -
                // 1 is 6, the entry keyed "Warning.png".
                lvw.ImageIndex = this.imageList1.Images.Count - 1;
                lvw.SubItems.Add(warning.PropertyName);
                lvw.SubItems.Add(warning.WarningMessage);
                this.listViewWarnings.Items.Add(lvw);
            }

            // Columns are resized only when there are rows, so an empty list keeps its existing
            // column widths.
            if (this.listViewWarnings.Items.Count > 0)
            {
                this.listViewWarnings.Columns[1].Width = -1; // width of longest item
                this.listViewWarnings.Columns[2].Width = -2; // size to fill remaining space
            }

            this.propertyValidator.ClearWarnings();
        }


        /// <summary>
        /// Handles every property change on the current model. In read-only mode the edit is undone
        /// by rebuilding from originalEdidBytes. Otherwise the change is recorded, and the
        /// serialized bytes are parsed again so validation warnings reflect the new state. The
        /// grid, hex view and menu states are refreshed in both cases.
        /// </summary>
        private void edid_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.readOnly)
            {
                // Disposing also unhooks this handler from the model that raised the event.
                // DisplayEdid then hooks the replacement model.
                this.DisposeEdid();
                this.edid = new Edid(this.originalEdidBytes, true, this.propertyValidator);
                this.DisplayEdid();

            }
            else
            {
                // Marks the change before anything else, so a later close asks about saving even
                // if refreshing fails.
                this.edidChanged = true;
                // Shows any error the validator recorded while applying the change.
                this.DisplayErrors();
                // Clears warnings from earlier parses before the throwaway parse below fills the
                // validator again.
                this.propertyValidator.ClearWarnings();

                // Create a new EDID with the bytes to generate warnings
                byte[] bytes = this.edid.GetBytes();
                // The throwaway model writes warnings into the shared validator during
                // construction, and DisplayWarnings then reads them.
                Edid newEdid = new Edid(bytes, false, this.propertyValidator);
                // we don't need this one, but this forces it to do validation so we can show warnings.
                // Dispose it to make sure we don't leak file descriptors.
                newEdid.Dispose(); 
                
                this.DisplayWarnings();

            }

            // Refreshes values in the grid that other properties derive from the changed one.
            this.propertyGrid1.Refresh();

            this.UpdateHexView();
            UpdateMenuItemEnabledState(this.editMenuItems);
        }

        private void menuButtonItemSave_Activate(object sender, EventArgs e)
        {
            this.SaveToFile();
        }

        /// <summary>
        /// Saves the current model in the format selected in the save dialog. APException is
        /// reported as it is, and any other failure is wrapped as an EDID open/save error.
        /// </summary>
        private void SaveToFile()
        {
            DialogResult result = this.saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                try
                {
                    // FilterIndex starts at 1, so subtracting 1 maps the first filter to
                    // SaveFileType value 0. For example, FilterIndex 2 becomes (SaveFileType)1.
                    // The dialog's filter order must match the enum order.
                    this.edid.Save((Edid.SaveFileType)(this.saveFileDialog1.FilterIndex - 1), this.saveFileDialog1.FileName);
                }
                catch (APException iex)
                {
                    FenmeVio.UserModel.Services.ErrorService.ReportError(iex);
                }
                catch (Exception ex)
                {
                    FenmeVio.UserModel.Services.ErrorService.ReportError(APError.EDID_OPEN_SAVE_FILE.MakeException(ex));
                }
            }
        }

#region Menu buttons
        /// <summary>
        /// Adds a timing extension block to the model. Its toolbar button and menu item are both
        /// hidden elsewhere, so this is reachable only if they are shown again.
        /// </summary>
        private void menuButtonItemAddTimingExtensionBlock_Activate(object sender, EventArgs e)
        {
            try
            {
                this.edid.AddTimingExtensionBlock();
            }
            catch (APException exc)
            {
                DalleVex.FenmeVio.UserModel.Services.ErrorService.ReportError(exc);
            }
        }

        /// <summary>
        /// Moves the shared edit items back into the Edit menu before it opens, then evaluates
        /// their enabled state for the current selection.
        /// </summary>
        private void editToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // HACK: Wow.  This looks totally stupid, because it is.  OK, the context menu and the Edit menu contain many of the same items.
            // The code already knows how to enable or disable buttons for these function based on where the selection is in the document.
            // The problem is, if they're both always visible, then we end up with 2 instances of each item, and they are both separate
            // toolstrips, so they can't be part of another list.  Capiche? So to solve the problem, when the edit menu is opened, we'll move
            // all of the context menu items to the edit menu, which is the easiest way to add/remove them without having to track lots of
            // focus events.
            this.editToolStripMenuItem.DropDownItems.Clear();
            // Clear also removes any "Temp" placeholder that contextMenuStrip1_Opening left in the
            // Edit menu. Adding the shared items here takes them out of the context menu.
            this.editToolStripMenuItem.DropDownItems.AddRange(this.editMenuItems.ToArray());

            // The shared items have just left the context menu, which could otherwise be left with
            // no items.
            if (this.contextMenuStrip1.Items.Count == 0)
            {
                // HACK: We still need a context menu visible in this function, so add a dummy to the context menu.
                this.contextMenuStrip1.Items.Add("temp");
            }
            this.UpdateMenuItemEnabledState(this.editMenuItems);
        }

        /// <summary>
        /// The enabled state depends only on the selected grid value, so it is evaluated again
        /// whenever the selection changes.
        /// </summary>
        private void propertyGrid1_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
        {
            UpdateMenuItemEnabledState(this.editMenuItems);
        }

        /// <summary>
        /// Decides which edit commands apply to the selected grid value. With no selection, every
        /// top-level item is disabled. Otherwise each leaf command is enabled by checking which
        /// capability interfaces the value implements, and what those interfaces allow. Finally,
        /// each top-level item is enabled only if some leaf beneath it is enabled.
        /// </summary>
        private void UpdateMenuItemEnabledState(IEnumerable<ToolStripItem> menuItemsToEnable)
        {
            object selectedItem = null;
            if (this.propertyGrid1.SelectedGridItem != null)
            {
                selectedItem = this.propertyGrid1.SelectedGridItem.Value;
            }

            if (selectedItem == null)
            {
                // Only the top-level items are disabled here. Their submenu leaves keep their old
                // state but cannot be reached.
                foreach (ToolStripItem menuItem in menuItemsToEnable)
                {
                    menuItem.Enabled = false;
                }
                return;
            }

            foreach (ToolStripItem menuItem in menuItemsToEnable)
            {
                // This blanket enable is temporary. The roll-up loop at the end replaces it for
                // every item in the list.
                menuItem.Enabled = true;
            }

            // The revision is held as a string. For example, "3" parses to 3, which fails the
            // check below (edidVersion > 3) and disables the three newer descriptor kinds, while
            // "4" enables them.
            int edidVersion = int.Parse(this.edid.Block0.RevisionNumber);

            //Additional Timing Blocks
            addAddtionalTimingExtensionBlockToolStripMenuItem.Enabled = false;
            addAddtionalTimingExtensionBlockToolStripMenuItem.Visible = false; //Currently the "Add Addtional Timing Block" add to "Add Addtional Timing Block" per spec have not been implemented. So Show that toolbar item as false. 
            // The separator next to the hidden button is hidden as well.
            toolStripSeparatorAdd.Visible = false;

            // Deleting
            IDeletable deletable = selectedItem as IDeletable; // cast null if not an IDeletable
            // The Edit menu item and the toolbar button use the same condition, so they stay in
            // step.
            this.deleteSelectedItemToolStripMenuItem.Enabled = (deletable != null && deletable.CanDelete);
            this.toolStripButtonDeleteSelected.Enabled = (deletable != null && deletable.CanDelete);

            // Timing descriptors
            IAddTimingDescriptor timingDescriptorParent = selectedItem as IAddTimingDescriptor;
            // Every descriptor type added here depends only on the selected value implementing
            // IAddTimingDescriptor. Unlike data blocks, nothing checks whether there is room for a
            // particular type.
            this.addTimingDescriptorToolStripMenuItem.Enabled = (timingDescriptorParent != null);
            this.addMonitorSerialNumberToolStripMenuItem.Enabled = (timingDescriptorParent != null);
            this.addASCIIDataStringToolStripMenuItem.Enabled = (timingDescriptorParent != null);
            this.addMonitorRangeLimitsToolStripMenuItem.Enabled = (timingDescriptorParent != null);
            this.addMonitorNameToolStripMenuItem.Enabled = (timingDescriptorParent != null);
            this.addStandardTimingDescriptorsToolStripMenuItem.Enabled = (timingDescriptorParent != null);
            this.addColorPointDataToolStripMenuItem.Enabled = (timingDescriptorParent != null);

            //Edid version check, if edid version is less than 4, don't show these toolbar items (if selectedItem is a valid item to add)
            //This is because the New Timing Codes(CVT 3-byte code, Display Color Management and Established Timing III) are not supported in Edid 
            //versions < 4, but use 1 byte string, IF these data are added to the descriptor block. 
            //Not sure if such case is of significance. Just to be safe we will not show these toolbar item GUI in case of Edid versions < 4                
            if (edidVersion > 3)
            {
                this.addDisplayColorManagementToolStripMenuItem.Enabled = 
                    (timingDescriptorParent != null);
                this.addCVT3ByteTimingCodesToolStripMenuItem.Enabled = 
                    (timingDescriptorParent != null);
                this.addEstablishedTimingIIIToolStripMenuItem.Enabled = 
                    (timingDescriptorParent != null);
            }
            else 
            {
                this.addDisplayColorManagementToolStripMenuItem.Enabled = false;
                this.addCVT3ByteTimingCodesToolStripMenuItem.Enabled = false;
                this.addEstablishedTimingIIIToolStripMenuItem.Enabled = false; 
            }

            // The generated manufacturer-specified items follow their parent's state, because the
            // roll-up only recalculates parents that have submenus.
            this.addManufacturerSpecifiedToolStripMenuItem.Enabled = (timingDescriptorParent != null);
            foreach (ToolStripItem item in this.addManufacturerSpecifiedToolStripMenuItem.DropDownItems)
            {
                item.Enabled = this.addManufacturerSpecifiedToolStripMenuItem.Enabled;
            }

            // ExtendedDataBlocks
            IAddDataBlock dataBlockParent = selectedItem as IAddDataBlock;
            {
                // A tag of (ExtendedBlockTag)(-1) is passed for standard block types. Only
                // UseExtendedTag types pass a real extended tag, which matches the AddDataBlock
                // calls made by the handlers.
                this.addCEAVideoDataBlockToolStripMenuItem.Enabled = 
                    (dataBlockParent != null && dataBlockParent.CanAddDataBlock(DataBlockType.VideoDataBlock, (ExtendedBlockTag)(-1)));
                this.addCEAAudioDataBlockToolStripMenuItem.Enabled =
                    (dataBlockParent != null && dataBlockParent.CanAddDataBlock(DataBlockType.AudioDataBlock, (ExtendedBlockTag)(-1)));
                this.addCEASpeakerAllocationDataBlockToolStripMenuItem.Enabled =
                    (dataBlockParent != null && dataBlockParent.CanAddDataBlock(DataBlockType.SpeakerAllocationDataBlock, (ExtendedBlockTag)(-1)));
                this.addCEAGenericVendorSpecificDataBlockToolStripMenuItem.Enabled =
                    (dataBlockParent != null && dataBlockParent.CanAddDataBlock(DataBlockType.VendorSpecificDataBlock, (ExtendedBlockTag)(-1)));
                this.addCEAColorimetryDataBlockToolStripMenuItem.Enabled =
                    (dataBlockParent != null && dataBlockParent.CanAddDataBlock(DataBlockType.UseExtendedTag, ExtendedBlockTag.ColorimetryDataBlock));
                this.addCEAVideoCapabilityDataBlockToolStripMenuItem.Enabled =
                    (dataBlockParent != null && dataBlockParent.CanAddDataBlock(DataBlockType.UseExtendedTag, ExtendedBlockTag.VideoCapabilityDataBlock));
            }

            // Short video descriptors
            IAddShortVideoDescriptor shortVideoParent = selectedItem as IAddShortVideoDescriptor;
            // Enabled only when the selected value both accepts short video descriptors and
            // reports that it can take another.
            this.addShortVideoDescriptorToolStripMenuItem.Enabled = 
                (shortVideoParent != null && shortVideoParent.CanAddShortVideoDescriptor);

            // Short audio descriptors
            IAddShortAudioDescriptor shortAudioParent = selectedItem as IAddShortAudioDescriptor;
            this.addShortAudioDescriptorToolStripMenuItem.Enabled =
                (shortAudioParent != null && shortAudioParent.CanAddShortAudioDescriptor);

            // Moving
            IMoveable moveable = selectedItem as IMoveable;
            // The toolbar buttons and the Edit menu items for moving share the same conditions.
            this.toolStripButtonMoveUp.Enabled = 
                (moveable != null && moveable.CanMoveUp);
            this.moveSelectedItemUpToolStripMenuItem.Enabled =
                (moveable != null && moveable.CanMoveUp);
            this.toolStripButtonMoveDown.Enabled =
                (moveable != null && moveable.CanMoveDown);
            this.moveSelectedItemDownToolStripMenuItem.Enabled =
                (moveable != null && moveable.CanMoveDown);

            // Replacing DTDs
            IReplaceableDTD replaceableDTD = selectedItem as IReplaceableDTD;
            // The "timing descriptor" replace item is tied to TimingDescriptorBlockType.Text, the
            // same value the matching add command uses.
            this.replaceTimingDescriptorToolStripMenuItem.Enabled =
                (replaceableDTD != null && replaceableDTD.CanReplaceWith(TimingDescriptorBlockType.Text));
            this.replaceMonitorNameToolStripMenuItem.Enabled =
                (replaceableDTD != null && replaceableDTD.CanReplaceWith(TimingDescriptorBlockType.MonitorName));
            this.replaceMonitorRangeLimitsToolStripMenuItem.Enabled =
                (replaceableDTD != null && replaceableDTD.CanReplaceWith(TimingDescriptorBlockType.RangeLimits));
            this.replaceMonitorSerialNumberToolStripMenuItem.Enabled =
                (replaceableDTD != null && replaceableDTD.CanReplaceWith(TimingDescriptorBlockType.MonitorSerialNumber));
            this.replaceStandardTimingDescriptorToolStripMenuItem.Enabled =
                (replaceableDTD != null && replaceableDTD.CanReplaceWith(TimingDescriptorBlockType.StandardTimingIdentification));
            this.replaceASCIIDataStringToolStripMenuItem.Enabled =
                (replaceableDTD != null && replaceableDTD.CanReplaceWith(TimingDescriptorBlockType.DataString));
            this.replaceColorPointDataToolStripMenuItem.Enabled =
                (replaceableDTD != null && replaceableDTD.CanReplaceWith(TimingDescriptorBlockType.WhitePointData));

            //Edid version check, if edid version is less than 4, don't show these toolbar items (if selectedItem is a valid item to append or replace)
            //This is because the New Timing Codes(CVT 3-byte code, Display Color Management and Established Timing III) are not supported in Edid 
            //versions < 4, but use 1 byte string, IF these data are added to the descriptor block. 
            //Not sure if such case is of significance. Just to be safe we will not show these toolbar item GUI in case of Edid versions < 4                
            if (edidVersion > 3)
            {
                this.replaceDisplayColorManagementToolStripMenuItem.Enabled =
                    (replaceableDTD != null && replaceableDTD.CanReplaceWith(TimingDescriptorBlockType.DisplayColorManagement));
                this.replaceCVT3ByteTimingCodesToolStripMenuItem.Enabled =
                    (replaceableDTD != null && replaceableDTD.CanReplaceWith(TimingDescriptorBlockType.CVT3ByteTimingCodes));
                this.replaceEstablishedTimingIIIToolStripMenuItem.Enabled =
                    (replaceableDTD != null && replaceableDTD.CanReplaceWith(TimingDescriptorBlockType.EstablishedTimingsIII));
            }
            else
            {
                this.replaceDisplayColorManagementToolStripMenuItem.Enabled = false;
                this.replaceCVT3ByteTimingCodesToolStripMenuItem.Enabled = false;
                this.replaceEstablishedTimingIIIToolStripMenuItem.Enabled = false;
            }

            // Only the first manufacturer-specified tag is checked, and every generated tag item
            // below takes on the result.
            this.replaceManufacturerSpecifiedToolStripMenuItem.Enabled =
                (replaceableDTD != null && replaceableDTD.CanReplaceWith(TimingDescriptorBlockType.ManufacturerSpecified_First));
            foreach (ToolStripItem item in this.replaceManufacturerSpecifiedToolStripMenuItem.DropDownItems)
            {
                item.Enabled = this.replaceManufacturerSpecifiedToolStripMenuItem.Enabled;
            }

            // Now enable or disable the parent menus based on any subItems enabled state
            foreach (ToolStripItem menuItem in menuItemsToEnable)
            {
                // The final state of each top-level item is the OR of its descendants. Items with
                // no submenu, such as the move and delete items, keep the state set above.
                menuItem.Enabled = AreChildMenuItemsEnabled(menuItem);
            }
        }

        /// <summary>
        /// Works out, depth first, whether any leaf under menuItem is enabled. Every parent that
        /// has children is set to that result along the way. A leaf, or a parent with an empty
        /// submenu, reports its own state. For example, if only the monitor-name leaf is enabled,
        /// the monitor descriptor submenu and the item above it both become enabled.
        /// </summary>
        private static bool AreChildMenuItemsEnabled(ToolStripItem menuItem)
        {
            bool enabled = false;

            if (menuItem is ToolStripDropDownItem parentMenu)
            {
                foreach (ToolStripItem dropDownItem in parentMenu.DropDownItems)
                {
                    enabled |= AreChildMenuItemsEnabled(dropDownItem); // recursively check all items
                }

                if (parentMenu.DropDownItems.Count > 0)
                {
                    menuItem.Enabled = enabled;
                }
            }

            return menuItem.Enabled;
        }

        /// <summary>
        /// Deletes the selected element after confirmation. The message includes the grid label of
        /// the selected item.
        /// </summary>
        private void menuButtonItemDeleteSelected_Activate(object sender, EventArgs e)
        {
            if (this.readOnly)
            {
                return;
            }

            // Reached through a command that is enabled only when a selected value can be deleted,
            // so a grid item is selected here.
            object selectedItem = this.propertyGrid1.SelectedGridItem.Value;

            // Deleting (borrowed from original code)
            if ((selectedItem is IDeletable) && ((IDeletable)selectedItem).CanDelete)
            {
                // The type and CanDelete are checked again in this handler before asking, so
                // nothing is deleted unless the selected value still allows it.
                DialogResult ans = MessageBox.Show(
                    string.Format(Resources.AreYouSureDelete, this.propertyGrid1.SelectedGridItem.Label),
                    Resources.DeleteTitle,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (ans == DialogResult.Yes)
                {
                    ((IDeletable)selectedItem).Delete();
                }
            }
        }

        /// <summary>
        /// Asks the selected value to add a descriptor of the given type, then selects the new
        /// object and expands it. Any failure, including a selected value of the wrong type, is
        /// shown through ReportError.
        /// </summary>
        private void AddTimingDescriptor(TimingDescriptorBlockType blockType)
        {
            try
            {
                object selectedItem = this.propertyGrid1.SelectedGridItem.Value;

                object newTimingDescriptor = ((IAddTimingDescriptor)selectedItem).AddTimingDescriptor(blockType);
                this.propertyGrid1.SelectGridItemByValue(newTimingDescriptor, true);
            }
            catch (Exception ex)
            {
                ReportError(ex);
            }
        }

        /// <summary>
        /// Shows the exception's message in a plain message box. The add and replace helpers use
        /// this, while load and save failures go to ErrorService.
        /// </summary>
        private void ReportError(Exception ex)
        {
            MessageBox.Show(this.Owner, ex.Message, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void menuButtonItemAddTimingDescriptor_Activate(object sender, EventArgs e)
        {
            this.AddTimingDescriptor(TimingDescriptorBlockType.Text);
        }

        private void menuButtonItemAddMonitorSerialNumber_Activate(object sender, EventArgs e)
        {
            this.AddTimingDescriptor(TimingDescriptorBlockType.MonitorSerialNumber);
        }

        private void menuButtonItemAddAsciiString_Activate(object sender, EventArgs e)
        {
            this.AddTimingDescriptor(TimingDescriptorBlockType.DataString);
        }

        private void menuButtonItemAddMonitorRangeLimits_Activate(object sender, EventArgs e)
        {
            this.AddTimingDescriptor(TimingDescriptorBlockType.RangeLimits);
        }

        private void menuButtonItemAddMonitorName_Activate(object sender, EventArgs e)
        {
            this.AddTimingDescriptor(TimingDescriptorBlockType.MonitorName);
        }

        private void menuButtonItemAddStandardTimingDescriptor_Activate(object sender, EventArgs e)
        {
            this.AddTimingDescriptor(TimingDescriptorBlockType.StandardTimingIdentification);
        }

        private void menuButtonItemAddColorPointData_Activate(object sender, EventArgs e)
        {
            this.AddTimingDescriptor(TimingDescriptorBlockType.WhitePointData);
        }

        private void menuButtonItemAddDisplayColorManagement_Activate(object sender, EventArgs e)
        {
            this.AddTimingDescriptor(TimingDescriptorBlockType.DisplayColorManagement);
        }

        private void menuButtonItemAddCVT3ByteTimingCodes_Activate(object sender, EventArgs e)
        {
            this.AddTimingDescriptor(TimingDescriptorBlockType.CVT3ByteTimingCodes);
        }

        private void menuButtonItemAddEstablishedTimingIII_Activate(object sender, EventArgs e)
        {
            this.AddTimingDescriptor(TimingDescriptorBlockType.EstablishedTimingsIII);
        }

        /// <summary>
        /// The sender is one of the items created by populateManufactureSpecifiedMenu, whose Tag
        /// holds the block type to add.
        /// </summary>
        private void menuButtonItemManufacturerSpecifiedType_Activate(object sender, EventArgs e)
        {
            ToolStripItem menuItem = sender as ToolStripItem;
            TimingDescriptorBlockType blockType = (TimingDescriptorBlockType)menuItem.Tag;

            this.AddTimingDescriptor(blockType);
        }

        /// <summary>
        /// Works like AddTimingDescriptor, but the selected value must implement IAddDataBlock.
        /// Standard block types pass (ExtendedBlockTag)(-1).
        /// </summary>
        private void AddDataBlock(DataBlockType blockType, ExtendedBlockTag extendedBlockTag)
        {
            try
            {
                object selectedItem = this.propertyGrid1.SelectedGridItem.Value;

                object newDataBlock = ((IAddDataBlock)selectedItem).AddDataBlock(blockType, extendedBlockTag);
                this.propertyGrid1.SelectGridItemByValue(newDataBlock, true);
            }
            catch (Exception ex)
            {
                ReportError(ex);
            }
        }

        private void menuButtonItemAddVideoDataBlock_Activate(object sender, EventArgs e)
        {
            AddDataBlock(DataBlockType.VideoDataBlock, (ExtendedBlockTag)(-1));
        }

        private void menuButtonItemAddAudioDataBlock_Activate(object sender, EventArgs e)
        {
            AddDataBlock(DataBlockType.AudioDataBlock, (ExtendedBlockTag)(-1));
        }

        private void menuButtonItemAddSpeakerAllocationDataBlock_Activate(object sender, EventArgs e)
        {
            AddDataBlock(DataBlockType.SpeakerAllocationDataBlock, (ExtendedBlockTag)(-1));
        }

        private void menuButtonItemAddVendorSpecificDataBlock_Activate(object sender, EventArgs e)
        {
            AddDataBlock(DataBlockType.VendorSpecificDataBlock, (ExtendedBlockTag)(-1));
        }

        private void menuButtonItemAddColorimetryDataBlock_Activate(object sender, EventArgs e)
        {
            AddDataBlock(DataBlockType.UseExtendedTag, ExtendedBlockTag.ColorimetryDataBlock);
        }

        private void menuButtonItemAddVideoCapabilityDataBlock_Activate(object sender, EventArgs e)
        {
            AddDataBlock(DataBlockType.UseExtendedTag, ExtendedBlockTag.VideoCapabilityDataBlock);
        }

        /// <summary>
        /// Relies on the new descriptor being the selected item's last child, so that
        /// SelectLastChildItem lands on it. This handler does not catch exceptions.
        /// </summary>
        private void menuButtonItemAddShortVideoDescriptor_Activate(object sender, EventArgs e)
        {
            object selectedItem = this.propertyGrid1.SelectedGridItem.Value;

            ((IAddShortVideoDescriptor)selectedItem).AddShortVideoDescriptor();
            this.propertyGrid1.SelectLastChildItem();
        }

        private void menuButtonItemAddShortAudioDescriptor_Activate(object sender, EventArgs e)
        {
            object selectedItem = this.propertyGrid1.SelectedGridItem.Value;

            ((IAddShortAudioDescriptor)selectedItem).AddShortAudioDescriptor();
            this.propertyGrid1.SelectLastChildItem();
        }

        /// <summary>
        /// Selects between MoveUp and MoveDown in MoveItem.
        /// </summary>
        private enum MoveDirection
        {
            Up,
            Down
        }

        /// <summary>
        /// Moves the selected element one place, then rebinds the grid so its tree is rebuilt. The
        /// moved object is selected again by value, with its previous expanded state.
        /// </summary>
        private void MoveItem(MoveDirection dir)
        {
            GridItem selectedGridItem = this.propertyGrid1.SelectedGridItem;
            // Read before the move, because the grid item is replaced when the grid is rebound.
            bool wasExpanded = selectedGridItem.Expanded;

            // The object itself is kept, because GridItems are not stable across a rebind, while
            // SelectGridItemByValue can locate the object again in the new tree.
            object itemToMove = selectedGridItem.Value;
            if (dir == MoveDirection.Up)
            {
                ((IMoveable)itemToMove).MoveUp();
            }
            else
            {
                ((IMoveable)itemToMove).MoveDown();
            }

            // force property grid to update
            this.propertyGrid1.SelectedObject = this.edid;

            // find previously selected item in tree
            GridItem itemInPropertyGrid = this.propertyGrid1.SelectGridItemByValue(itemToMove, wasExpanded);
        }

        private void menuButtonItemMoveUp_Activate(object sender, EventArgs e)
        {
            this.MoveItem(MoveDirection.Up);
        }

        private void menuButtonItemMoveDown_Activate(object sender, EventArgs e)
        {
            this.MoveItem(MoveDirection.Down);
        }

        /// <summary>
        /// Moves the shared edit items into the context menu before it opens, and cancels the
        /// opening when nothing is selected or the dialog is read-only.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            object selectedItem = null;
            if (this.propertyGrid1.SelectedGridItem != null)
            {
                selectedItem = this.propertyGrid1.SelectedGridItem.Value;
            }

            if (selectedItem != null && !this.readOnly)
            {
                this.contextMenuStrip1.Items.Clear();
                // Adding the items here takes them out of the Edit menu, which is why the
                // placeholder check follows.
                this.contextMenuStrip1.Items.AddRange(this.editMenuItems.ToArray());

                if (this.editToolStripMenuItem.DropDownItems.Count == 0)
                {
                    // HACK: We still need an edit menu visible in this function, so add a dummy to the edit menu.
                    this.editToolStripMenuItem.DropDownItems.Add("Temp");
                }

                this.UpdateMenuItemEnabledState(this.editMenuItems);
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Replaces the selected descriptor with another block type. The replaced object is no
        /// longer in the tree, so it cannot be found by value. Instead the parent's value and the
        /// child's index are recorded first. After the grid is rebound, the parent is found and the
        /// child at the same index is selected. For example, replacing index 2 under parent X
        /// selects X.GridItems[2] and expands it.
        /// </summary>
        private void ReplaceDTD(TimingDescriptorBlockType targetBlockType)
        {
            try
            {
                object selectedItem = this.propertyGrid1.SelectedGridItem.Value;
                // The index and the parent value must be captured before ReplaceWith changes the
                // model.
                int selectedItemIndex = this.propertyGrid1.SelectedGridItem.GetGridItemIndex();
                object parentObject = this.propertyGrid1.SelectedGridItem.Parent.Value;

                ((IReplaceableDTD)selectedItem).ReplaceWith(targetBlockType);

                // force grid to refresh with new DTD
                this.propertyGrid1.SelectedObject = this.edid;


                // After a rebind the grid selects an item somewhere in the new tree. Climbing
                // Parent from there reaches the root, which is the starting point for searching by
                // value.
                GridItem firstGridItem = this.propertyGrid1.SelectedGridItem;
                while (firstGridItem.Parent != null)
                {
                    firstGridItem = firstGridItem.Parent;
                }
                
                GridItem itemInPropertyGrid = PropertyGridHelper.FindGridItemByValue(firstGridItem, parentObject);
                // Assumes the parent still has at least selectedItemIndex + 1 children. If it does
                // not, the exception is shown through ReportError.
                this.propertyGrid1.SelectedGridItem = itemInPropertyGrid.GridItems[selectedItemIndex];
                this.propertyGrid1.SelectedGridItem.Expanded = true;
            }
            catch (Exception ex)
            {
                ReportError(ex);
            }
        }

        /// <summary>
        /// Each of the replace handlers below passes one fixed block type to ReplaceDTD.
        /// </summary>
        private void menuButtonItemReplaceTimingDescriptor_Activate(object sender, EventArgs e)
        {
            ReplaceDTD(TimingDescriptorBlockType.Text);
        }

        private void menuButtonItemReplaceMonitorSerialNumber_Activate(object sender, EventArgs e)
        {
            ReplaceDTD(TimingDescriptorBlockType.MonitorSerialNumber);
        }

        private void menuButtonItemReplaceAsciiString_Activate(object sender, EventArgs e)
        {
            ReplaceDTD(TimingDescriptorBlockType.DataString);
        }

        private void menuButtonItemReplaceMonitorRangeLimits_Activate(object sender, EventArgs e)
        {
            ReplaceDTD(TimingDescriptorBlockType.RangeLimits);
        }

        private void menuButtonItemReplaceMonitorName_Activate(object sender, EventArgs e)
        {
            ReplaceDTD(TimingDescriptorBlockType.MonitorName);
        }

        private void menuButtonItemReplaceStandardTimingDescriptor_Activate(object sender, EventArgs e)
        {
            ReplaceDTD(TimingDescriptorBlockType.StandardTimingIdentification);
        }

        private void menuButtonItemReplaceColorPointData_Activate(object sender, EventArgs e)
        {
            ReplaceDTD(TimingDescriptorBlockType.WhitePointData);
        }

        private void menuButtonItemReplaceDisplayColorManagement_Activate(object sender, EventArgs e)
        {
            ReplaceDTD(TimingDescriptorBlockType.DisplayColorManagement);
        }

        private void menuButtonItemReplaceCVT3ByteTimingCodes_Activate(object sender, EventArgs e)
        {
            ReplaceDTD(TimingDescriptorBlockType.CVT3ByteTimingCodes);
        }

        private void menuButtonItemReplaceEstablishedTimingIII_Activate(object sender, EventArgs e)
        {
            ReplaceDTD(TimingDescriptorBlockType.EstablishedTimingsIII);
        }

        /// <summary>
        /// The sender's Tag holds the manufacturer-specified block type assigned by
        /// populateManufactureSpecifiedMenu.
        /// </summary>
        private void menuButtonItemReplaceManufacturerSpecifiedDescription_Activate(object sender, EventArgs e)
        {
            ToolStripItem menuItem = sender as ToolStripItem;
            TimingDescriptorBlockType blockType = (TimingDescriptorBlockType)menuItem.Tag;
            this.ReplaceDTD(blockType);
        }
#endregion

#region HexView

        /// <summary>
        /// Rebuilds the hex view from freshly serialized bytes. When there is no model, the hex box
        /// is detached instead.
        /// </summary>
        private void UpdateHexView()
        {
            if (this.edid == null)
            {
                this.hexBox1.ByteProvider = null;
                return;
            }

            // remember cursor and selection position and length
            long cursorPos = this.hexBox1.SelectionStart;
            // The selection is captured before the provider is swapped, because a new provider
            // resets it.
            long selLen = this.hexBox1.SelectionLength;

            // The bytes are serialized again on each call, so the hex view always shows the
            // model's current encoding.
            this.byteProvider = new APByteProvider(this.edid.GetBytes(), true);
            this.hexBox1.ByteProvider = this.byteProvider;

            //restore cursor and selection position and length
            if (selLen > 0 && cursorPos >= 0)
            {
                // Restored only when a range was selected. A plain cursor with no selection is not
                // restored.
                this.hexBox1.SelectionStart = cursorPos;
                this.hexBox1.SelectionLength = selLen;
            }
        }
#endregion

#region Show/Hide EDID Bytes
        /// <summary>
        /// Toggles the hex pane and the toolbar check mark together. OnFormClosed saves the
        /// collapsed state.
        /// </summary>
        private void buttonItemShowEdidBytes_Activate(object sender, EventArgs e)
        {
            this.toolStripButtonShowEdidBytes.Checked = !this.toolStripButtonShowEdidBytes.Checked;
            this.splitContainerEdidAndHex.Panel2Collapsed = !this.splitContainerEdidAndHex.Panel2Collapsed;
        }
#endregion

#region Buttons OK, Cancel, Help
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Opens the topic chosen in the constructor for the current mode.
            helpContextProvider1.ShowHelp(this);
        }
#endregion


#region Load menu

        /// <summary>
        /// The load-from-source and load-from-aux-out commands are enabled only when the statebase
        /// currently holds EDID bytes for that side.
        /// </summary>
        private void toolStripDropDownButtonLoadEdid_DropDownOpening(object sender, EventArgs e)
		{
		    this.fromSourceToolStripMenuItem.Enabled = (OmManager.Instance.Statebase.EdidDataSource.Value != null);
		    this.fromAuxOutToolStripMenuItem.Enabled = (OmManager.Instance.Statebase.EdidDataSink.Value != null);
        }

        /// <summary>
        /// Applies the same checks to the File menu copies of the load commands.
        /// </summary>
        private void loadEDIDFromToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            this.sourceToolStripMenuItem.Enabled = (OmManager.Instance.Statebase.EdidDataSource.Value != null);
            this.auxOutToolStripMenuItem.Enabled = (OmManager.Instance.Statebase.EdidDataSink.Value != null);
        }

        private void menuButtonItemLoadFromSource_Activate(object sender, EventArgs e)
        {
            // The enable check above ensures Value was non-null when the menu opened.
            this.LoadEdid(OmManager.Instance.Statebase.EdidDataSource.Value);
        }

        private void menuButtonItemLoadFromAuxOut_Activate(object sender, EventArgs e)
        {
            this.LoadEdid(OmManager.Instance.Statebase.EdidDataSink.Value);
        }
#endregion

        /// <summary>
        /// Closes the dialog. DialogResult defaults to OK. When an editable EDID has changed, the
        /// user is asked whether to keep the changes: Cancel keeps the window open, No turns the
        /// result into Cancel, and Yes leaves it OK. Close then runs OnFormClosing.
        /// </summary>
        private void menuButtonItemClose_Activate(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;

				if (!readOnly && this.edidChanged)
				{
					DialogResult answer = MessageBox.Show(this.Owner, Resources.SaveEdidChanges,
						Resources.EdidChangedTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					if (answer == DialogResult.Cancel)
					{
						// DialogResult.None stops the button's own result from closing the form.
						this.DialogResult = DialogResult.None;
						return;
					}
					else if (answer == DialogResult.No)
					{
						this.DialogResult = DialogResult.Cancel;
					}
				}

				this.Close();
        }

        /// <summary>
        /// Fills theMenu with one item per block type from ManufacturerSpecified_First through
        /// ManufacturerSpecified_Last, inclusive. Each item calls theActivateMethod and stores its
        /// block type in Tag. Existing items are removed first.
        /// </summary>
        private static void populateManufactureSpecifiedMenu(ToolStripDropDownItem theMenu, EventHandler theActivateMethod)
        {
            Utility.ClearToolStripItems(theMenu.DropDownItems, theActivateMethod);

            for (TimingDescriptorBlockType blockType = TimingDescriptorBlockType.ManufacturerSpecified_First;
                blockType <= TimingDescriptorBlockType.ManufacturerSpecified_Last;
                blockType++)
            {
                int tag = (int)blockType;
                // The tag value is formatted as two uppercase hex digits. For example, a value of
                // 15 appears as "0F" inside the resource format.
                string name = string.Format(Resources.EdidManufacturerSpecifiedTagCodeFormat, tag.ToString("X2"));
                ToolStripItem tempMenu = theMenu.DropDownItems.Add(name, null, theActivateMethod);
                tempMenu.Tag = blockType;
            }
        }
        
        /// <summary>
        /// Replaces the current EDID with a clone of the default after confirmation.
        /// </summary>
        private void menuButtonItemRestoreDefaultEdid_Activate(object sender, EventArgs e)
        {
            DialogResult answer = System.Windows.Forms.MessageBox.Show(this.Owner, Resources.RestoreEdid,
                            Resources.RestoreEDIDTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (answer == DialogResult.Yes)
            {
                // Cleared first so that LoadEdid does not ask a second time about discarding
                // changes.
                this.edidChanged = false;
                LoadEdid((byte[])HdmiInputKind.DefaultTelviRixEDID.Clone());
            }
        }

        private void fileToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Restoring is offered only when the current bytes differ from the default EDID.
            this.restoreDefaultTelviRixEDIDToolStripMenuItem.Enabled = !CoreUtils.ByteArraysEqual(HdmiInputKind.DefaultTelviRixEDID, this.EdidBytes);
        }

        /// <summary>
        /// Asks for confirmation before closing with a Cancel result while an editable EDID has
        /// unsaved changes. That covers the Cancel button, Escape, and a No answer in the Close
        /// command. Answering No keeps the window open.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.Cancel && !readOnly && this.edidChanged)
            {
                DialogResult answer = MessageBox.Show(this.Owner, Resources.DiscardEdidChanges,
                       Resources.EdidChangedTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (answer != DialogResult.Yes)
                {
                    e.Cancel = true;
                }                
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Disposes the designer components, then the current model, which also unhooks the change
        /// handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                this.DisposeEdid();
            }
            base.Dispose(disposing);
        }
    }
}
