/*
 * A modal dialog that lists the application's attached project items in a tree, filtered by type
 * through a combo box, and lets the user export, replace or delete one item or delete every
 * unreferenced one. The constructor fills the combo box from the ShowItemsType enum. OnLoad
 * restores the last filter, and setting SelectedIndex raises SelectedIndexChanged, which runs
 * LoadTree. The combo box index and the ShowItemsType value are cast back and forth throughout, so
 * the entry order must match the enum values. Each handler that changes items calls LoadTree
 * again, and LoadTree ends by updating which buttons are enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.AppServices;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using ResourceService = DalleVex.Core.ResourceService;

namespace DalleVex.FenmeVio.Dialogs
{
  internal class ManageAttachmentsDialog : Form
  {
    /// <summary>
    /// Source of the AttachedProjectItems list that LoadTree turns into top-level tree nodes.
    /// </summary>
    private readonly IApplication TelviRix;
    /// <summary>
    /// Container that owns the help provider, image list and image manager created in
    /// InitializeComponent, and is released in Dispose.
    /// </summary>
    private IContainer components;
    private Button buttonHelp;
    private Button buttonOK;
    private HelpContextProvider helpContextProvider1;
    private Button buttonReplace;
    private Button buttonExport;
    private SaveFileDialog saveFileDialog1;
    private OpenFileDialog openFileDialog1;
    /// <summary>
    /// Only top-level nodes carry an AttachedProjectItem in Tag; reference children and
    /// placeholders have none, which is how EnableSelectedItemButtons tells them apart.
    /// </summary>
    private TreeView treeView1;
    private ImageList imageList1;
    /// <summary>
    /// Assigns image lists to controls through SetAPImageList; the tree is given the "ImageManager"
    /// list, which supplies the icon indices used in LoadTree.
    /// </summary>
    private ImageManager imageManager1;
    private Button buttonDeleteAllUnusedItems;
    private Button buttonDeleteItem;
    private Label labelShow;
    private ComboBox comboBoxShowItems;

    public ManageAttachmentsDialog(IApplication telvirix)
    {
      // Designer controls must exist before the icon and combo box below are touched.
      InitializeComponent();
      TelviRix = telvirix;

      Icon = StaticResources.AppIcon;

      // Fills the combo box from the ShowItemsType enum; later code casts SelectedIndex straight
      // back to that enum.
      Utility.LoadComboBox<ShowItemsType>(comboBoxShowItems);
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // Restore UI settings
      DalleVex.FenmeVio.Controls.WindowUtilities.RestoreWindowPreferences(this, Name);

      // tech services will have an invalid context
      if (InstanceMgr.IsRunning)
      {

        // Reads the filter name stored by OnFormClosed; an empty or missing value falls back to
        // All, and a stored string that is not a ShowItemsType name makes Enum.Parse throw.
        var showItemsType = DalleVex.AppServices.SystemPreferences.Instance.GetNamedItemPreference("ManageProjectItems", "ShowItemsType");
        ShowItemsType showItems = String.IsNullOrEmpty(showItemsType) ? ShowItemsType.All : (ShowItemsType)Enum.Parse(typeof(ShowItemsType), showItemsType);
        // Assigning a different index raises SelectedIndexChanged, which builds the tree through
        // LoadTree.
        comboBoxShowItems.SelectedIndex = (int)showItems;
      }
    }

    protected override void OnFormClosed(FormClosedEventArgs e)
    {
      // Save UI settings
      DalleVex.AppServices.SystemPreferences.Instance.StoreNamedItemPreference("ManageProjectItems", "ShowItemsType", ((ShowItemsType)comboBoxShowItems.SelectedIndex).ToString());

      DalleVex.FenmeVio.Controls.WindowUtilities.SaveWindowPreferences(this, Name);

      base.OnFormClosed(e);
    }

    /// <summary>
    /// Rebuilds the whole tree from scratch, adding one top-level node per item that passes the
    /// current filter and one child per place that references the item.
    /// </summary>
    private void LoadTree()
    {
      treeView1.Nodes.Clear();

      var showItems = (ShowItemsType)comboBoxShowItems.SelectedIndex;

      // For each item the switch chooses an icon index and applies the filter; continue inside the
      // switch skips to the next item, so filtered items get no node.
      foreach (AttachedProjectItem item in TelviRix.AttachedProjectItems)
      {
        int imageKey;
        switch (item.Type)
        {
          case ProjectItemType.Image:
            imageKey = 123;
            if (showItems != ShowItemsType.Images && showItems != ShowItemsType.All) continue;
            break;
          case ProjectItemType.Waveform:
            imageKey = 124;
            if (showItems != ShowItemsType.Waveforms && showItems != ShowItemsType.All) continue;
            break;
          case ProjectItemType.CustomReportLayout:
            imageKey = 3;
            if (showItems != ShowItemsType.CustomReportLayouts && showItems != ShowItemsType.All) continue;
            break;
          case ProjectItemType.MultitoneSignalDefinition:
            imageKey = 131;
            if (showItems != ShowItemsType.MultitoneSignalDefinitions && showItems != ShowItemsType.All) continue;
            break;
          case ProjectItemType.FrequencySweepDefinition:
            imageKey = 124;
            if (showItems != ShowItemsType.FrequencySweepDefinitions && showItems != ShowItemsType.All) continue;
            break;
          case ProjectItemType.OutputEqualizationDefinition:
            imageKey = 1;
            if (showItems != ShowItemsType.OutputEqDefinitions && showItems != ShowItemsType.All) continue;
            break;
          case ProjectItemType.AmplifierCorrectionCurveDefinition:
            imageKey = 1;
            if (showItems != ShowItemsType.AmplifierCorrectionCurves && showItems != ShowItemsType.All) continue;
            break;
          case ProjectItemType.MremDataSpecification:
            imageKey = 70;
            if (showItems != ShowItemsType.ExportDataSpecification && showItems != ShowItemsType.All) continue;
            break;
          case ProjectItemType.LimitOffsetCurveDefinition:
            imageKey = 1;
            if (showItems != ShowItemsType.LimitOffsetCurve && showItems != ShowItemsType.All) continue;
            break;
          case ProjectItemType.CapabilityDataStruct:
            imageKey = 1;
            if (showItems != ShowItemsType.CapabilityDataStruct && showItems != ShowItemsType.All) continue;
            break;
          case ProjectItemType.Edid:
            imageKey = 1;
            if (showItems != ShowItemsType.Edid && showItems != ShowItemsType.All) continue;
            break;
          default:
            // An item type with no case here aborts the whole rebuild, leaving the tree partly
            // filled.
            throw new ArgumentOutOfRangeException();
        }

        // Node text is the item name followed by its formatted size in parentheses.
        var nodeName = String.Format("{0} ( {1} )", item.Name, Utility.GetFormattedLengthInKiloBytes(item.SizeInBytes));
        // The same index is passed for the normal and selected image, so the icon does not change
        // on selection; Tag holds the item for the button handlers.
        var node = new TreeNode(nodeName, imageKey, imageKey) { Tag = item };
        treeView1.Nodes.Add(node);
        // Each referencing collection adds one child, labelled according to its kind; any kind not
        // tested below is shown as a sequence.
        foreach (CollectionKind parent in item.GetReferences())
        {
          if (parent is ReportInfoKind)
          {
            node.Nodes.Add(new TreeNode(DalleVex.FenmeVio.Properties.Resources.Report, 16, 16));
          }

          else if (parent is PromptStepKind)
          {
            // A prompt step gets its own child, under which sits the measurement and signal path
            // node; it is expanded so that path shows without a click.
            var promptNode = new TreeNode(((PromptStepKind)parent).Name.Value, 97, 97);
            promptNode.Nodes.Add(new TreeNode(OmManager.GetParentMeasurementAndSignalPathNames(parent), 8, 8));
            promptNode.Expand();
            node.Nodes.Add(promptNode);
          }

          else if (parent is MeasurementSettingsKind)
          {
            node.Nodes.Add(new TreeNode(OmManager.GetParentMeasurementAndSignalPathNames(parent), 8, 8));
          }

          else if (parent is MeasurementContextKind)
          {
            node.Nodes.Add(new TreeNode(OmManager.GetParentMeasurementAndSignalPathNames(parent), 8, 8));
          }

          else
          {
            node.Nodes.Add(new TreeNode(DalleVex.FenmeVio.Properties.Resources.Sequence, 130, 130));
          }
        }

        // No children at this point means the reference loop found nothing, so a marker child is
        // added instead.
        if (node.Nodes.Count == 0)
        {
          // Not referenced
          node.Nodes.Add(new TreeNode(DalleVex.FenmeVio.Properties.Resources.ItemNotReferenced, 103, 103));
        }
      }

      if (treeView1.Nodes.Count == 0)
      {
        // The placeholder has no Tag, so the per-item buttons stay disabled.
        var node = new TreeNode(DalleVex.FenmeVio.Properties.Resources.NoItemsToManage, 103, 103) { ForeColor = SystemColors.GrayText };
        treeView1.Nodes.Add(node);
      }
      else
      {
        // Selecting the first node raises AfterSelect, which also updates the buttons.
        treeView1.SelectedNode = treeView1.Nodes[0];
      }

      // Still needed for the placeholder case, where no node is selected and AfterSelect does not
      // fire.
      EnableSelectedItemButtons();
    }

    private void buttonHelp_Click(object sender, EventArgs e)
    {
      helpContextProvider1.ShowHelp(this);
    }

    /// <summary>
    /// Relies on the selected node carrying an item; EnableSelectedItemButtons enables this button
    /// only in that case.
    /// </summary>
    private void buttonExport_Click(object sender, EventArgs e)
    {
      var item = (AttachedProjectItem)treeView1.SelectedNode.Tag;

      try
      {
        string fileName, ext, filter;
        GetFileDialogAttributes(item, out fileName, out ext, out filter);
        saveFileDialog1.FileName = fileName;
        saveFileDialog1.DefaultExt = ext;
        saveFileDialog1.Filter = filter;
        if (DialogResult.OK == saveFileDialog1.ShowDialog(Owner))
        {
          // The save dialog has AddExtension turned off, so the extension is appended here; for
          // example "name" with ".ext" becomes "name.ext", while "name.ext" is kept as it is.
          if (!saveFileDialog1.FileName.EndsWith(ext))
          {
            saveFileDialog1.FileName += ext;
          }
          item.Export(saveFileDialog1.FileName);
        }
      }
      catch (APException exc)
      {
        // APException is reported as it stands; any other failure is wrapped as FailedToExport
        // before it is reported.
        ErrorService.ReportError(exc, false);
      }
      catch (Exception exc)
      {
        ErrorService.ReportError(APError.FailedToExport.MakeException(exc), false); // don't exit after error report here.
      }
    }

    /// <summary>
    /// Derives dialog defaults from the item: its name, its extension and a filter built from the
    /// extension.
    /// </summary>
    private static void GetFileDialogAttributes(AttachedProjectItem item, out string fileName, out string ext, out string filter)
    {
      fileName = item.Name;
      ext = item.FileExtension;
      // Assumes a non-empty extension starts with a dot: ".abc" gives "ABC" and ".abc" to
      // FilterFormat. An empty extension falls back to the all-files filter.
      filter = ext.Length > 0 ? String.Format(Resources.FilterFormat, ext.Substring(1).ToUpper(), ext) : ResourceService.GetString(FileFilter.AllFiles);
    }

    private void buttonReplace_Click(object sender, EventArgs e)
    {
      try
      {
        var item = (AttachedProjectItem)treeView1.SelectedNode.Tag;
        // Title and filter depend on the item type; several definition types share the MTS filter.
        switch (item.Type)
        {
          case ProjectItemType.Image:
            this.openFileDialog1.Title = Resources.ChooseImageFileTitle;
            this.openFileDialog1.Filter = ResourceService.GetString(FileFilter.ImageFiles);
            break;
          case ProjectItemType.Waveform:
            this.openFileDialog1.Title = Resources.ChooseWaveformFileTitle;
            this.openFileDialog1.Filter = FileFilterFunctions.GetWaveformFileFilter(true, true);
            break;
          case ProjectItemType.CustomReportLayout:
            this.openFileDialog1.Title = Resources.ChooseCustomLayoutFileTitle;
            this.openFileDialog1.Filter = ResourceService.GetString(FileFilter.ReportLayoutFiles);
            break;
          case ProjectItemType.MultitoneSignalDefinition:
            this.openFileDialog1.Title = Resources.ChooseMultitoneTitle;
            this.openFileDialog1.Filter = ResourceService.GetString(FileFilter.MtsFiles);
            break;
          case ProjectItemType.FrequencySweepDefinition:
            this.openFileDialog1.Title = Resources.ChooseSweepDefinitionFile;
            this.openFileDialog1.Filter = ResourceService.GetString(FileFilter.MtsFiles);
            break;
          case ProjectItemType.OutputEqualizationDefinition:
            this.openFileDialog1.Title = Resources.ChooseOutputEqDefinitionTitle;
            this.openFileDialog1.Filter = ResourceService.GetString(FileFilter.MtsFiles);
            break;
          case ProjectItemType.AmplifierCorrectionCurveDefinition:
            this.openFileDialog1.Title = Resources.ChooseAmplifierCorrectionCurveDefinitionTitle;
            this.openFileDialog1.Filter = ResourceService.GetString(FileFilter.MtsFiles);
            break;
          case ProjectItemType.MremDataSpecification:
            this.openFileDialog1.Title = Resources.ChooseExportSpecTitle;
            this.openFileDialog1.Filter = ResourceService.GetString(FileFilter.MremFiles);
            break;
          case ProjectItemType.LimitOffsetCurveDefinition:
            this.openFileDialog1.Title = Resources.ChooseLimitOffsetCurveTitle;
            this.openFileDialog1.Filter = ResourceService.GetString(FileFilter.MtsFiles);
            break;
          case ProjectItemType.Edid:
            this.openFileDialog1.Title = Resources.ChooseEdidFileTitle;
            this.openFileDialog1.Filter = ResourceService.GetString(FileFilter.EdidData);
            break;
          case ProjectItemType.CapabilityDataStruct:
            this.openFileDialog1.Title = Resources.ChooseCdsFileTitle;
            this.openFileDialog1.Filter = ResourceService.GetString(FileFilter.ApCapabilityData);
            break;
          default:
            // Thrown inside the try, so it is reported by the APException handler below rather
            // than escaping the click.
            throw new APException(ResourceService.GetString(APError.UnsupportedProjectItemType), APError.UnsupportedProjectItemType); //Should not happen
        }

        string fileName, ext, filter;
        GetFileDialogAttributes(item, out fileName, out ext, out filter);
        this.openFileDialog1.FileName = fileName;
        this.openFileDialog1.DefaultExt = ext;

        // After a confirmed choice the item is replaced and the tree rebuilt, so sizes and
        // references are read again.
        if (DialogResult.OK == this.openFileDialog1.ShowDialog(Owner))
        {
          ReplaceItem(item, openFileDialog1.FileName);
          LoadTree();
        }
      }
      catch (APException exc)
      {
        ErrorService.ReportError(exc, false);
      }
      catch (Exception exc)
      {
        ErrorService.ReportError(APError.InternalApplicationError.MakeException(exc), false);
      }

    }

    /// <summary>
    /// Swaps an item's stored content for the chosen file, asking first if a waveform is referenced
    /// by a bitstream comparison that already has a start frame.
    /// </summary>
    private void ReplaceItem(AttachedProjectItem item, string fileName)
    {
      // ReplaceBlobs takes a list, so the single handle is wrapped in one.
      var blobs = new List<BlobHandle> { item.BlobHandle };

      try
      {
        if (item.BlobHandle.Type == BlobType.Waveform)
        {
          // Only waveform items run this check; each referencing CompareBitstreamContext is tested
          // on its own.
          foreach (CollectionKind parent in OmManager.Instance.GetBlobReferences(item.BlobHandle))
          {
            var bitStreamContext = parent as CompareBitstreamContext;
            if (bitStreamContext != null)
            {
              // Reads the first result only, so such a context is expected to hold at least one
              // result.
              var data = bitStreamContext.ResultList.Items[0].Data.Value;
              var meta = data == null ? null : data.AsBitstreamCompareData();
              // A StartFrame of -1 means no start frame is set, so no prompt is needed.
              if (meta != null && meta.StartFrame != -1)
              {
                // Answering No returns before ReplaceBlobs, so nothing is replaced. The prompt can
                // appear once for each matching context, and any No cancels the whole replacement.
                if (System.Windows.Forms.DialogResult.No ==
                    MessageBox.Show(
                        this,
                        DalleVex.FenmeVio.UserModel.Properties.UserModelResources.ConfirmChangeReferenceFile,
                        DalleVex.FenmeVio.UserModel.Properties.UserModelResources.ChangeReferenceFileTitle,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question)) return;
              }
            }
          }
        }
        OmManager.Instance.ReplaceBlobs(blobs, fileName, true);
      }
      catch (BlobHandleExistsException exc)
      {
        // When the target handle already exists, the helper decides with the file name whether to
        // replace anyway.
        UserModelExtensions.HandleBlobExistsExceptionAndDoReplaceIfRequested(exc, fileName);
      }
      catch (APException exc)
      {
        // Exceptions other than these two propagate to buttonReplace_Click, which reports them as
        // internal errors.
        ErrorService.ReportError(exc, false);
      }
    }

    /// <summary>
    /// Export, replace and delete apply only when a top-level item node is selected. Delete-all is
    /// enabled when the project has at least one unused blob of the type the filter shows.
    /// </summary>
    private void EnableSelectedItemButtons()
    {
      var selectedNode = treeView1.SelectedNode;
      buttonExport.Enabled = selectedNode != null && selectedNode.Tag is AttachedProjectItem;
      buttonReplace.Enabled = selectedNode != null && selectedNode.Tag is AttachedProjectItem;
      buttonDeleteItem.Enabled = selectedNode != null && selectedNode.Tag is AttachedProjectItem;

      var hasUnusedItems = false;
      // Scans the main form's project rather than TelviRix, and stops at the first unused blob
      // that matches the filter; an empty list leaves the button disabled.
      foreach (var unused in InstanceMgr.MainForm.Project.GetUnusedBlobs())
      {

        switch ((ShowItemsType)comboBoxShowItems.SelectedIndex)
        {
          // With All, any unused blob counts, so the first one ends the scan.
          case ShowItemsType.All:
            hasUnusedItems = true;
            break;
          case ShowItemsType.Waveforms:
            if (unused.Type == BlobType.Waveform)
            {
              hasUnusedItems = true;
            }
            break;
          case ShowItemsType.Images:
            if (unused.Type == BlobType.Image)
            {
              hasUnusedItems = true;
            }
            break;
          case ShowItemsType.CustomReportLayouts:
            if (unused.Type == BlobType.CustomReportLayout)
            {
              hasUnusedItems = true;
            }
            break;
          case ShowItemsType.MultitoneSignalDefinitions:
            if (unused.Type == BlobType.MultitoneSignalDefinition)
            {
              hasUnusedItems = true;
            }
            break;
          case ShowItemsType.FrequencySweepDefinitions:
            if (unused.Type == BlobType.FrequencySweepDefinition)
            {
              hasUnusedItems = true;
            }
            break;
          case ShowItemsType.AmplifierCorrectionCurves:
            if (unused.Type == BlobType.AmplifierCorrectionCurveDefinition)
            {
              hasUnusedItems = true;
            }
            break;
          case ShowItemsType.OutputEqDefinitions:
            if (unused.Type == BlobType.OutputEqualizationDefinition)
            {
              hasUnusedItems = true;
            }
            break;
          case ShowItemsType.ExportDataSpecification:
            if (unused.Type == BlobType.MremDataSpecification)
            {
              hasUnusedItems = true;
            }
            break;
          case ShowItemsType.LimitOffsetCurve:
            if (unused.Type == BlobType.LimitOffsetCurveDefinition)
            {
              hasUnusedItems = true;
            }
            break;
          case ShowItemsType.CapabilityDataStruct:
            if (unused.Type == BlobType.CapabilityDataStruct)
            {
              hasUnusedItems = true;
            }
            break;
          case ShowItemsType.Edid:
            if (unused.Type == BlobType.Edid)
            {
              hasUnusedItems = true;
            }
            break;
          default:
            // Reached when the combo box index maps to no listed filter, for example -1 when
            // nothing is selected, as long as at least one unused blob exists.
            throw new ArgumentOutOfRangeException();

        }

        if (hasUnusedItems) break;
      }

      buttonDeleteAllUnusedItems.Enabled = hasUnusedItems;
    }

    /// <summary>
    /// Keeps the buttons in step with the selection, so selecting a reference child or placeholder
    /// disables the per-item buttons.
    /// </summary>
    private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
    {
      EnableSelectedItemButtons();
    }

    /// <summary>
    /// Relies on the button being enabled only while an item node is selected, so Tag is never null
    /// here.
    /// </summary>
    private void buttonDeleteItem_Click(object sender, EventArgs e)
    {
      var node = treeView1.SelectedNode;

      var item = (AttachedProjectItem)node.Tag;

      // Referenced items get a different warning that names the item, because deleting them
      // affects the places that reference them.
      string question = !item.IsUsedInProject ?
        String.Format(Resources.AreYouSureDeleteQuote, item.Name) :
        String.Format(Resources.ConfirmDeleteReferencedBlob, item.Name);

      if (MessageBox.Show(question, Resources.DeleteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
          == DialogResult.Yes)
      {
        item.Delete();
        // Rebuilt after deletion so the removed node and any changed references disappear.
        LoadTree();
      }
    }

    /// <summary>
    /// Deletes every unreferenced item shown under the current filter, after one confirmation that
    /// lists their names.
    /// </summary>
    private void buttonDeleteAllUnusedItems_Click(object sender, EventArgs e)
    {
      var items = new List<AttachedProjectItem>();

      var names = new List<string>();

      // Walks top-level nodes only, so items hidden by the filter are never collected; the
      // placeholder has no Tag and is skipped.
      foreach (TreeNode node in treeView1.Nodes)
      {
        var item = node.Tag as AttachedProjectItem;
        if (item != null && !item.IsUsedInProject)
        {
          names.Add(item.Name);
          items.Add(item);
        }
      }
      
      using (var dlg = new ConfirmDeleteDialog(Resources.ConfirmDeleteUnusedBlobs, names))
      {
        if (dlg.ShowDialog() == DialogResult.Yes)
        {
          // Items are deleted one at a time; an exception from Delete is not caught here, and
          // items deleted before it stay deleted.
          foreach (var item in items)
          {
            item.Delete();
          }
          LoadTree();
        }
      }
    }

    /// <summary>
    /// Runs on every filter change, including the one made in OnLoad, and rebuilds the tree under
    /// the new filter.
    /// </summary>
    private void comboBoxShowItems_SelectedIndexChanged(object sender, EventArgs e)
    {
      LoadTree();
    }

    #region dispose
    /// <summary>
    /// Releases the components container and everything created with it, then lets the base form
    /// dispose its controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageAttachmentsDialog));
      this.buttonHelp = new System.Windows.Forms.Button();
      this.buttonOK = new System.Windows.Forms.Button();
      this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
      this.treeView1 = new System.Windows.Forms.TreeView();
      this.buttonExport = new System.Windows.Forms.Button();
      this.buttonDeleteAllUnusedItems = new System.Windows.Forms.Button();
      this.buttonDeleteItem = new System.Windows.Forms.Button();
      this.buttonReplace = new System.Windows.Forms.Button();
      this.labelShow = new System.Windows.Forms.Label();
      this.comboBoxShowItems = new System.Windows.Forms.ComboBox();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
      this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
      this.imageManager1 = new DalleVex.Components.ImageManager(this.components);
      this.SuspendLayout();
      // 
      // buttonHelp
      //      
      resources.ApplyResources(this.buttonHelp, "buttonHelp");
      this.imageManager1.SetAPImageList((System.ComponentModel.Component)(this.buttonHelp), "(none)");
      this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
      this.buttonHelp.Name = "buttonHelp";
      this.buttonHelp.UseVisualStyleBackColor = true;
      this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
      // 
      // buttonOK
      //      
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.imageManager1.SetAPImageList((System.ComponentModel.Component)(this.buttonOK), "(none)");
      this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.None);
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.UseVisualStyleBackColor = true;
      // 
      // treeView1
      // 
      resources.ApplyResources(this.treeView1, "treeView1");
      this.imageManager1.SetAPImageList((System.ComponentModel.Component)(this.treeView1), "ImageManager");
      this.helpContextProvider1.SetContextId(this.treeView1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
      this.treeView1.HideSelection = false;
      this.treeView1.Name = "treeView1";
      this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
      // 
      // buttonExport
      // 
      this.imageManager1.SetAPImageList((System.ComponentModel.Component)(this.buttonExport), "(none)");
      this.helpContextProvider1.SetContextId(this.buttonExport, DalleVex.FenmeVio.UserModel.HelpContextId.None);
      resources.ApplyResources(this.buttonExport, "buttonExport");
      this.buttonExport.Name = "buttonExport";
      this.buttonExport.UseVisualStyleBackColor = true;
      this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
      // 
      // buttonDeleteAllUnusedItems
      // 
      this.imageManager1.SetAPImageList((System.ComponentModel.Component)(this.buttonDeleteAllUnusedItems), "(none)");
      this.helpContextProvider1.SetContextId(this.buttonDeleteAllUnusedItems, DalleVex.FenmeVio.UserModel.HelpContextId.None);
      resources.ApplyResources(this.buttonDeleteAllUnusedItems, "buttonDeleteAllUnusedItems");
      this.buttonDeleteAllUnusedItems.Name = "buttonDeleteAllUnusedItems";
      this.buttonDeleteAllUnusedItems.UseVisualStyleBackColor = true;
      this.buttonDeleteAllUnusedItems.Click += new System.EventHandler(this.buttonDeleteAllUnusedItems_Click);
      // 
      // buttonDeleteItem
      // 
      this.imageManager1.SetAPImageList((System.ComponentModel.Component)(this.buttonDeleteItem), "(none)");
      this.helpContextProvider1.SetContextId(this.buttonDeleteItem, DalleVex.FenmeVio.UserModel.HelpContextId.None);
      resources.ApplyResources(this.buttonDeleteItem, "buttonDeleteItem");
      this.buttonDeleteItem.Name = "buttonDeleteItem";
      this.buttonDeleteItem.UseVisualStyleBackColor = true;
      this.buttonDeleteItem.Click += new System.EventHandler(this.buttonDeleteItem_Click);
      // 
      // buttonReplace
      // 
      this.imageManager1.SetAPImageList((System.ComponentModel.Component)(this.buttonReplace), "(none)");
      this.helpContextProvider1.SetContextId(this.buttonReplace, DalleVex.FenmeVio.UserModel.HelpContextId.None);
      resources.ApplyResources(this.buttonReplace, "buttonReplace");
      this.buttonReplace.Name = "buttonReplace";
      this.buttonReplace.UseVisualStyleBackColor = true;
      this.buttonReplace.Click += new System.EventHandler(this.buttonReplace_Click);
      // 
      // labelShow
      // 
      resources.ApplyResources(this.labelShow, "labelShow");
      this.imageManager1.SetAPImageList((System.ComponentModel.Component)(this.labelShow), "(none)");
      this.helpContextProvider1.SetContextId(this.labelShow, DalleVex.FenmeVio.UserModel.HelpContextId.None);
      this.labelShow.Name = "labelShow";
      // 
      // comboBoxShowItems
      // 
      resources.ApplyResources(this.comboBoxShowItems, "comboBoxShowItems");
      this.helpContextProvider1.SetContextId(this.comboBoxShowItems, DalleVex.FenmeVio.UserModel.HelpContextId.None);
      this.comboBoxShowItems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxShowItems.FormattingEnabled = true;
      this.comboBoxShowItems.Name = "comboBoxShowItems";
      this.comboBoxShowItems.SelectedIndexChanged += new System.EventHandler(this.comboBoxShowItems_SelectedIndexChanged);
      // 
      // imageList1
      // 
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList1.Images.SetKeyName(0, "frequency_domain_color.png");
      this.imageList1.Images.SetKeyName(1, "Print.png");
      this.imageList1.Images.SetKeyName(2, "PromptStep.png");
      this.imageList1.Images.SetKeyName(3, "MsPaint.PNG");
      this.imageList1.Images.SetKeyName(4, "Speaker.png");
      this.imageList1.Images.SetKeyName(5, "unavailable_small_blue.png");
      // 
      // saveFileDialog1
      // 
      this.saveFileDialog1.AddExtension = false;
      // 
      // openFileDialog1
      // 
      this.openFileDialog1.FileName = "openFileDialog1";
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.ManageProjectItemsDialog);
      this.Controls.Add(this.comboBoxShowItems);
      this.Controls.Add(this.labelShow);
      this.Controls.Add(this.treeView1);
      this.Controls.Add(this.buttonExport);
      this.Controls.Add(this.buttonDeleteAllUnusedItems);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.buttonDeleteItem);
      this.Controls.Add(this.buttonHelp);
      this.Controls.Add(this.buttonReplace);
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ManageAttachmentsDialog";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion Windows Form Designer generated code
  }
}
