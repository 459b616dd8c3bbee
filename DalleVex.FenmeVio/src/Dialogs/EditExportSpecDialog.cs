/*
 * Edits one XY data export specification through the shared export-spec editing state, which every
 * bound control writes to directly. The constructor either seeds that state (new spec) or loads it
 * from a blob, snapshots it into the cached change list, and binds setting wrappers to the
 * controls. OK writes the state to a temporary file, adds it as a new blob or replaces the
 * existing one, deletes the file, and leaves the resulting handle in SpecHandle. Cancel with
 * unsaved edits asks first, then commits the snapshot back to undo them. Save writes the same
 * state to a user-chosen file without touching the blob store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.GeneratorControls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common.Controls;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs
{
    internal class EditExportSpecDialog : Form
    {
        /// <summary>
        /// Filled once in the constructor and never refilled, so OK and closing always compare
        /// against the state as it was when the dialog opened, and a confirmed cancel commits
        /// exactly these changes.
        /// </summary>
        private readonly List<StatebaseChange> _cachedValues = new List<StatebaseChange>();
        private BasicSweepParameters _sweepParams;
        private DoubleSetting _fromSetting;
        private DoubleSetting _toSetting;
        private EnumSetting<XyDataRange> _rangeTypeSetting;
        private SweepTypeComboWrapper _sweepTypeComboWrapper;
        /// <summary>
        /// Null while a new spec is unsaved; a successful OK replaces it with the added or
        /// re-fetched blob handle.
        /// </summary>
        private BlobHandle _blobHandle;

        /// <summary>
        /// The caller's xy supplies the graph whose axes seed a new range and whose data-axis unit
        /// the sweep parameters read; unitRefs performs the unit conversions and is shared by all
        /// the setting wrappers.
        /// </summary>
        public EditExportSpecDialog(DataResultConfigKind xy, BlobHandle bh, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
        {
            InitializeComponent();
            DalleVex.Common.Controls.Utility.InitializeFileDialogFilter(saveFileDialog1, ResourceService.GetString(FileFilter.ExportSpec));

            // The dialog edits this shared state object directly, so every control change is live
            // until it is saved or rolled back.
            var exportXySag = OmManager.Instance.Statebase.ExportXySpecForEditing;
            _blobHandle = bh;

            // A null handle means a new specification: the range is seeded from the graph's X axis
            // minimum and maximum, converted from the display unit to its base unit.
            if (bh is null)
            {
                var yAxisUnit = xy.Graph.XAxis.DisplayUnit.Value;
                exportXySag.Reset(unitRefs.Value.GetDouble(xy.Graph.XAxis.Minimum.Value, yAxisUnit, yAxisUnit.GetBaseUnit()),
                                  unitRefs.Value.GetDouble(xy.Graph.XAxis.Maximum.Value, yAxisUnit, yAxisUnit.GetBaseUnit()),
                                  yAxisUnit,
                                  unitRefs.Value);
            }
            else
            {
                // An existing specification loads its stored values into the editing state
                // instead.
                exportXySag.SetFrom(bh);
            }

            // The snapshot must be taken after the state is seeded or loaded, since it is the
            // baseline for AnyChanges and for the rollback on cancel.
            exportXySag.CacheValues(_cachedValues);
            _rangeTypeSetting = new EnumSetting<XyDataRange>(exportXySag.RangeType);

            // Checking a radio button here raises its CheckedChanged handler; the handler writes
            // only when the value differs, so initialisation leaves the state unchanged.
            switch (exportXySag.RangeType.Value)
            {
                case XyDataRange.All:
                    radioButtonAllPointsInRange.Checked = true;
                    break;
                case XyDataRange.Custom:
                    radioButtonCustomRange.Checked = true;
                    break;
                default:
                    // Only All and Custom are handled; any other range type stops construction.
                    throw new ArgumentOutOfRangeException();
            }

            // Each DoubleSetting wraps a statevar of the editing state, so binding it to a combo
            // box makes typed values live edits of that state.
            _fromSetting = new DoubleSetting(exportXySag.From, unitRefs);
            settingComboBoxFrom.Setting = _fromSetting;
            _toSetting = new DoubleSetting(exportXySag.To, unitRefs);
            settingComboBoxTo.Setting = _toSetting;
            // The unit is passed as a lambda, so the sweep parameters read the data axis's current
            // display unit each time they need it rather than a value fixed here.
            _sweepParams = new ExportSpecSweepParameters(exportXySag.SweepParams, unitRefs, () => xy.Graph.DataAxis.DisplayUnit.Value, ReportLabel.Start, ReportLabel.Stop);
            _sweepParams.IsActiveChanged += SweepParamsOnIsActiveChanged;
            // IsActiveChanged fires only on later changes, so the button's starting state has to
            // be copied here.
            buttonEdit.Enabled = _sweepParams.IsActive;
            settingComboBoxFromCustom.Setting = _sweepParams.Start;
            settingComboBoxToCustom.Setting = _sweepParams.Stop;
            // The maximum is set before the setting is bound so a stored point count up to 65535
            // is not limited by the control's default maximum.
            settingNumericUpDownPoints.Maximum = 65535;
            settingNumericUpDownPoints.Setting = _sweepParams.NumberOfPointsSetting;
            // The wrapper ties the step-type combo to both the step-type and point-count settings;
            // it is disposed before the sweep parameters it refers to.
            _sweepTypeComboWrapper = new SweepTypeComboWrapper(settingComboBoxStepType, _sweepParams.SweepStepTypeSetting,
                                                               _sweepParams.NumberOfPointsSetting, _sweepParams);
        }

        private void SweepParamsOnIsActiveChanged(object sender, EventArgs eventArgs) => buttonEdit.Enabled = _sweepParams.IsActive;

        /// <summary>
        /// Read by the caller once the dialog closes; it stays null if a new spec was never saved.
        /// </summary>
        public BlobHandle SpecHandle => _blobHandle;

        /// <summary>
        /// buttonOk has DialogResult OK, so the form closes after this handler unless a path resets
        /// DialogResult to None; every early return that should keep the dialog open does so.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            string specName;

            if (_blobHandle is null)
            {
                // Proposes a name not already used by an export spec blob; an empty or cancelled
                // name input returns without saving, leaving the dialog open.
                var defaultName = CoreUtils.GenerateUniqueName(Resources.ExportSpecNameFormat, ContainsExportName);
                specName = InputForm.InputBox(Resources.ExportSpecNameLabel, Resources.ExportSpecNameTitle, false, defaultName, null, null, this);

                if (String.IsNullOrEmpty(specName))
                {
                    DialogResult = DialogResult.None;
                    return;
                }
            }
            else
            {
                var exportSpecSag = OmManager.Instance.Statebase.ExportXySpecForEditing;

                // When nothing differs from the values cached at open, the method returns without
                // saving and the OK button's DialogResult closes the dialog.
                if (!exportSpecSag.AnyChanges(_cachedValues))
                    return;

                if (MessageBox.Show(Owner, Resources.ConfirmSaveChanges, Resources.SaveChangesTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) !=
                    DialogResult.OK)
                {
                    // Clearing DialogResult keeps the dialog open; the OK button's DialogResult
                    // would otherwise close it even though the user declined to save.
                    DialogResult = DialogResult.None;
                    return;
                }

                // Editing an existing spec keeps its blob name, so the temporary file gets the
                // same name.
                specName = _blobHandle.Name;
            }

            bool modifiedStatebase = false;
            // The temporary file sits in the application-data "Export" folder under the spec name,
            // so the blob it becomes carries that name.
            var tempFile = System.IO.Path.Combine(Core.FilePath.GetApplicationDataPath("Export"), specName);

            try
            {
                // SaveToFile returns the path it actually wrote, which may differ from the
                // requested one, so the finally block deletes the returned path rather than the
                // one built above.
                tempFile = SaveToFile(tempFile);

                // A new spec is added as a blob of type ExportSpec; a BlobHandleExistsException
                // raised anywhere in this block is handled by the catch below instead of the
                // general one.
                if (_blobHandle is null)
                {
                    _blobHandle = BlobStore.Instance.AddBlobFromFile(tempFile, BlobType.ExportSpec);
                }
                else
                {
                    // Replacement goes through OmManager with the single existing handle and the
                    // freshly written file.
                    OmManager.Instance.ReplaceBlobs(new[] { _blobHandle }, tempFile,false);
                    // The handle is fetched again after replacement so that SpecHandle returns the
                    // handle for the new blob contents.
                    _blobHandle = BlobStore.Instance.GetBlob(_blobHandle.Name, _blobHandle.Type, true);
                }

                // Reached only after the blob store has been updated; this flag alone decides
                // whether the dialog may close.
                modifiedStatebase = true;
            }
            catch (BlobHandleExistsException ble)
            {
                // check if the blob exists and if we should replace it
                if (DalleVex.Common.Controls.Utility.HandleBlobExistsExceptionAndDoReplaceIfRequested(ble, tempFile))
                {
                    // if we replaced it we want to get a new formed blob handle anyway...
                    _blobHandle = BlobStore.Instance.GetBlob(System.IO.Path.GetFileName(tempFile), BlobType.ExportSpec, true);
                    modifiedStatebase = true;
                }
            }
            catch (Exception ex)
            {
                // Errors that are already APException are reported unchanged; any other failure is
                // wrapped as an open-or-create-file error.
                ErrorService.ReportError(ex as APException ?? APError.UnableToOpenOrCreateFile.MakeException(ex), false);
            }
            finally
            {
                //Clean up the temp file
                if (System.IO.File.Exists(tempFile))
                    System.IO.File.Delete(tempFile);
            }

            // Every path that did not add, replace or re-fetch a blob ends here, including
            // reported errors and a declined overwrite, so the dialog stays open for the user to
            // retry or cancel.
            if (!modifiedStatebase)
            {
                //If exited due to error, surface the dialog again:
                DialogResult = DialogResult.None;
            }
        }
        
        /// <summary>
        /// Converts the current editing state into its file object and writes it; both OK
        /// (temporary path) and Save (user path) use this, so the two outputs hold the same
        /// content.
        /// </summary>
        private string SaveToFile(string fileName)
        {
            var exportSpecSag = OmManager.Instance.Statebase.ExportXySpecForEditing;
            var file = exportSpecSag.ToObject();
            return file.SaveToFile(fileName);
        }

       /// <summary>
       /// The candidate name is given the export spec file extension before comparison so that
       /// names without it still match existing blobs.
       /// </summary>
       private bool ContainsExportName(string name) => BlobStore.Instance.GetBlobsOfType(BlobType.ExportSpec).Any(bh => bh.MatchesName(ExportXyDataSpec.CheckFileExtension(name)));

        /// <summary>
        /// Window position and size are restored under the form's Name, the same key OnFormClosed
        /// saves them under, so the dialog reopens where it was left.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            WindowUtilities.RestoreWindowPreferences(this, Name);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WindowUtilities.SaveWindowPreferences(this, Name);
            base.OnFormClosed(e);
        }

        private void buttonHelp_Click(object sender, EventArgs e) => helpContextProvider1.ShowHelp(this);

        /// <summary>
        /// The sweep table editor works on the same sweep parameters object, so its edits land in
        /// the shared editing state and count toward AnyChanges like any other control edit.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            using (EditSweepTableDialog dlg = new EditSweepTableDialog(_sweepParams, true, (SweepPointsEditor)null))
            {
                dlg.ShowDialog(Owner);
            }
        }

        /// <summary>
        /// DialogResult is Cancel here when the Cancel button or the window's close box ends the
        /// dialog; after a successful OK it is OK, and after an OK that kept the dialog open the
        /// form is not closing at all.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            var exportSpecSag = OmManager.Instance.Statebase.ExportXySpecForEditing;

            // Only a cancel with unsaved edits asks for confirmation; closing after a successful
            // OK or with no edits skips the prompt.
            if (DialogResult == DialogResult.Cancel && exportSpecSag.AnyChanges(_cachedValues))
            {
                DialogResult result = MessageBox.Show(Owner, Resources.ConfirmCancelChanges, Resources.CancelChangesTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    // Confirming the cancel restores the values cached when the dialog opened,
                    // because edits are written straight into the shared editing state.
                    OmManager.Instance.CommitMultipleChanges(_cachedValues);
                }
                else
                {
                    // Declining the cancel keeps the form open with the edits intact.
                    e.Cancel = true;
                }
            }

            // The base call runs last so FormClosing subscribers see the final value of e.Cancel.
            base.OnFormClosing(e);
        }

        private void radioButtonAllPointsInRange_CheckedChanged(object sender, EventArgs e)
        {
            // The guard avoids writing the setting when the button is merely unchecked or already
            // matches, so unchecking the other button does not record a change.
            if (radioButtonAllPointsInRange.Checked && _rangeTypeSetting.Value != XyDataRange.All)
                _rangeTypeSetting.Value = XyDataRange.All;
        }

        /// <summary>
        /// Mirrors the All handler: only the newly checked button writes, and only when the value
        /// actually changes.
        /// </summary>
        private void radioButtonCustomRange_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonCustomRange.Checked && _rangeTypeSetting.Value != XyDataRange.Custom)
                _rangeTypeSetting.Value = XyDataRange.Custom;
        }

        /// <summary>
        /// The file dialog keeps its FileName between clicks, so the previous blob name is used
        /// only before the first save in this dialog.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            //if this has been previously saved, default to previous filename:
            if (String.IsNullOrEmpty(saveFileDialog1.FileName) && _blobHandle != null)
                saveFileDialog1.FileName = _blobHandle.Name;

            var result = saveFileDialog1.ShowDialog(Owner);
            if (result == DialogResult.OK)
            {
                try
                {
                    // Saving to a file does not touch the blob store or the cached baseline, so a
                    // later cancel still counts the edits as unsaved.
                    SaveToFile(saveFileDialog1.FileName);
                }
                catch (Exception ex)
                {
                    // Unlike OK, every failure here is wrapped as an open-or-create error,
                    // including one that is already an APException.
                    ErrorService.ReportError(APError.UnableToOpenOrCreateFile.MakeException(ex), false);
                }
            }
        }

        #region Disposable

        /// <summary>
        /// Disposal runs in dependency order: controls are unbound, then the wrapper that uses the
        /// sweep parameters, then the parameters, then the simple settings.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Controls are unbound before their settings are disposed so that no control
                // refers to a disposed setting.
                settingComboBoxFromCustom.Setting = null;
                settingComboBoxToCustom.Setting = null;
                settingNumericUpDownPoints.Setting = null;

                if (_sweepTypeComboWrapper != null)
                {
                    _sweepTypeComboWrapper.Dispose();
                    _sweepTypeComboWrapper = null;
                }

                if (_sweepParams != null)
                {
                    // Unsubscribing first stops the handler from touching buttonEdit while the
                    // parameters are being disposed.
                    _sweepParams.IsActiveChanged -= SweepParamsOnIsActiveChanged;
                    _sweepParams.Dispose();
                    _sweepParams = null;
                }

                settingComboBoxFrom.Setting = null;

                if (_fromSetting != null)
                {
                    _fromSetting.Dispose();
                    _fromSetting = null;
                }

                settingComboBoxTo.Setting = null;

                if (_toSetting != null)
                {
                    _toSetting.Dispose();
                    _toSetting = null;
                }

                // The range setting is bound to no control; the radio handlers only read and write
                // it, so it can be disposed without unbinding anything.
                if (_rangeTypeSetting != null)
                {
                    _rangeTypeSetting.Dispose();
                    _rangeTypeSetting = null;
                }

                // components holds the help context provider, created with this container in
                // InitializeComponent, so disposing it releases that provider too.
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion


        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel1;
        private System.Windows.Forms.Label labelTo;
        private System.Windows.Forms.Label labelFrom;
        private DalleVex.Components.SettingComboBox settingComboBoxFrom;
        private DalleVex.Components.SettingComboBox settingComboBoxTo;
        private System.Windows.Forms.Label labelStepType;
        private System.Windows.Forms.Label labelSweepPoints;
        private System.Windows.Forms.Panel panelPoints;
        private System.Windows.Forms.Button buttonEdit;
        private DalleVex.Components.SettingNumericUpDown settingNumericUpDownPoints;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Label labelFromCustom;
        private System.Windows.Forms.RadioButton radioButtonCustomRange;
        private System.Windows.Forms.RadioButton radioButtonAllPointsInRange;
        private System.Windows.Forms.Label labelToCustom;
        private DalleVex.Components.SettingComboBox settingComboBoxFromCustom;
        private DalleVex.Components.SettingComboBox settingComboBoxToCustom;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private HorizontalDivider horizontalDivider1;
        private DalleVex.Components.SettingComboBox settingComboBoxStepType;

        /// <summary>
        /// The table places All points at row 0, From and To at rows 1–2, Custom range at row 3,
        /// its start and stop at rows 4–5, step type at 6, point count with the Edit button at 7,
        /// Save at 8, the divider at 9 and the OK, Cancel and Help panel at 10. Only OK and Cancel
        /// carry a DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditExportSpecDialog));
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.buttonSave = new System.Windows.Forms.Button();
            this.labelFromCustom = new System.Windows.Forms.Label();
            this.radioButtonCustomRange = new System.Windows.Forms.RadioButton();
            this.labelStepType = new System.Windows.Forms.Label();
            this.labelSweepPoints = new System.Windows.Forms.Label();
            this.panelPoints = new System.Windows.Forms.Panel();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.settingNumericUpDownPoints = new DalleVex.Components.SettingNumericUpDown();
            this.labelTo = new System.Windows.Forms.Label();
            this.labelFrom = new System.Windows.Forms.Label();
            this.settingComboBoxFrom = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxTo = new DalleVex.Components.SettingComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.radioButtonAllPointsInRange = new System.Windows.Forms.RadioButton();
            this.labelToCustom = new System.Windows.Forms.Label();
            this.settingComboBoxFromCustom = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxToCustom = new DalleVex.Components.SettingComboBox();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.settingComboBoxStepType = new DalleVex.Components.SettingComboBox();
            this.apTableLayoutPanel1.SuspendLayout();
            this.panelPoints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownPoints)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // helpContextProvider1
            // 
            this.helpContextProvider1.CustomHelpFile = null;
            // 
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanel1.Controls.Add(this.buttonSave, 1, 8);
            this.apTableLayoutPanel1.Controls.Add(this.labelFromCustom, 0, 4);
            this.apTableLayoutPanel1.Controls.Add(this.radioButtonCustomRange, 0, 3);
            this.apTableLayoutPanel1.Controls.Add(this.labelStepType, 0, 6);
            this.apTableLayoutPanel1.Controls.Add(this.labelSweepPoints, 0, 7);
            this.apTableLayoutPanel1.Controls.Add(this.panelPoints, 1, 7);
            this.apTableLayoutPanel1.Controls.Add(this.labelTo, 0, 2);
            this.apTableLayoutPanel1.Controls.Add(this.labelFrom, 0, 1);
            this.apTableLayoutPanel1.Controls.Add(this.settingComboBoxFrom, 1, 1);
            this.apTableLayoutPanel1.Controls.Add(this.settingComboBoxTo, 1, 2);
            this.apTableLayoutPanel1.Controls.Add(this.panel1, 0, 10);
            this.apTableLayoutPanel1.Controls.Add(this.radioButtonAllPointsInRange, 0, 0);
            this.apTableLayoutPanel1.Controls.Add(this.labelToCustom, 0, 5);
            this.apTableLayoutPanel1.Controls.Add(this.settingComboBoxFromCustom, 1, 4);
            this.apTableLayoutPanel1.Controls.Add(this.settingComboBoxToCustom, 1, 5);
            this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 9);
            this.apTableLayoutPanel1.Controls.Add(this.settingComboBoxStepType, 1, 6);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.helpContextProvider1.SetContextId(this.buttonSave, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // labelFromCustom
            // 
            resources.ApplyResources(this.labelFromCustom, "labelFromCustom");
            this.helpContextProvider1.SetContextId(this.labelFromCustom, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelFromCustom.Name = "labelFromCustom";
            // 
            // radioButtonCustomRange
            // 
            resources.ApplyResources(this.radioButtonCustomRange, "radioButtonCustomRange");
            this.apTableLayoutPanel1.SetColumnSpan(this.radioButtonCustomRange, 2);
            this.helpContextProvider1.SetContextId(this.radioButtonCustomRange, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.radioButtonCustomRange.Name = "radioButtonCustomRange";
            this.radioButtonCustomRange.TabStop = true;
            this.radioButtonCustomRange.UseVisualStyleBackColor = true;
            this.radioButtonCustomRange.CheckedChanged += new System.EventHandler(this.radioButtonCustomRange_CheckedChanged);
            // 
            // labelStepType
            // 
            resources.ApplyResources(this.labelStepType, "labelStepType");
            this.helpContextProvider1.SetContextId(this.labelStepType, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelStepType.Name = "labelStepType";
            // 
            // labelSweepPoints
            // 
            resources.ApplyResources(this.labelSweepPoints, "labelSweepPoints");
            this.helpContextProvider1.SetContextId(this.labelSweepPoints, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelSweepPoints.Name = "labelSweepPoints";
            // 
            // panelPoints
            // 
            resources.ApplyResources(this.panelPoints, "panelPoints");
            this.helpContextProvider1.SetContextId(this.panelPoints, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panelPoints.Controls.Add(this.buttonEdit);
            this.panelPoints.Controls.Add(this.settingNumericUpDownPoints);
            this.panelPoints.Name = "panelPoints";
            // 
            // buttonEdit
            // 
            resources.ApplyResources(this.buttonEdit, "buttonEdit");
            this.helpContextProvider1.SetContextId(this.buttonEdit, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // settingNumericUpDownPoints
            // 
            this.helpContextProvider1.SetContextId(this.settingNumericUpDownPoints, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingNumericUpDownPoints.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingNumericUpDownPoints, "settingNumericUpDownPoints");
            this.settingNumericUpDownPoints.Name = "settingNumericUpDownPoints";
            // 
            // labelTo
            // 
            resources.ApplyResources(this.labelTo, "labelTo");
            this.helpContextProvider1.SetContextId(this.labelTo, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelTo.Name = "labelTo";
            // 
            // labelFrom
            // 
            resources.ApplyResources(this.labelFrom, "labelFrom");
            this.helpContextProvider1.SetContextId(this.labelFrom, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelFrom.Name = "labelFrom";
            // 
            // settingComboBoxFrom
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxFrom, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxFrom.FormattingEnabled = true;
            this.settingComboBoxFrom.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxFrom, "settingComboBoxFrom");
            this.settingComboBoxFrom.Name = "settingComboBoxFrom";
            this.settingComboBoxFrom.ShowUpownButtons = false;
            // 
            // settingComboBoxTo
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxTo, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxTo.FormattingEnabled = true;
            this.settingComboBoxTo.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxTo, "settingComboBoxTo");
            this.settingComboBoxTo.Name = "settingComboBoxTo";
            this.settingComboBoxTo.ShowUpownButtons = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.apTableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonOk);
            this.panel1.Name = "panel1";
            // 
            // buttonHelp
            // 
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonCancel
            // 
            this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.helpContextProvider1.SetContextId(this.buttonOk, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // radioButtonAllPointsInRange
            // 
            resources.ApplyResources(this.radioButtonAllPointsInRange, "radioButtonAllPointsInRange");
            this.apTableLayoutPanel1.SetColumnSpan(this.radioButtonAllPointsInRange, 2);
            this.helpContextProvider1.SetContextId(this.radioButtonAllPointsInRange, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.radioButtonAllPointsInRange.Name = "radioButtonAllPointsInRange";
            this.radioButtonAllPointsInRange.TabStop = true;
            this.radioButtonAllPointsInRange.UseVisualStyleBackColor = true;
            this.radioButtonAllPointsInRange.CheckedChanged += new System.EventHandler(this.radioButtonAllPointsInRange_CheckedChanged);
            // 
            // labelToCustom
            // 
            resources.ApplyResources(this.labelToCustom, "labelToCustom");
            this.helpContextProvider1.SetContextId(this.labelToCustom, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelToCustom.Name = "labelToCustom";
            // 
            // settingComboBoxFromCustom
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxFromCustom, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxFromCustom.FormattingEnabled = true;
            this.settingComboBoxFromCustom.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxFromCustom, "settingComboBoxFromCustom");
            this.settingComboBoxFromCustom.Name = "settingComboBoxFromCustom";
            this.settingComboBoxFromCustom.ShowUpownButtons = false;
            // 
            // settingComboBoxToCustom
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxToCustom, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxToCustom.FormattingEnabled = true;
            this.settingComboBoxToCustom.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxToCustom, "settingComboBoxToCustom");
            this.settingComboBoxToCustom.Name = "settingComboBoxToCustom";
            this.settingComboBoxToCustom.ShowUpownButtons = false;
            // 
            // horizontalDivider1
            // 
            this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // settingComboBoxStepType
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxStepType, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxStepType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.settingComboBoxStepType.FormattingEnabled = true;
            this.settingComboBoxStepType.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxStepType, "settingComboBoxStepType");
            this.settingComboBoxStepType.Name = "settingComboBoxStepType";
            this.settingComboBoxStepType.ShowUpownButtons = false;
            // 
            // EditExportSpecDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.EditExportXyDataFileFromSpecificationsDialog);
            this.Controls.Add(this.apTableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditExportSpecDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.panelPoints.ResumeLayout(false);
            this.panelPoints.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownPoints)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Sweep parameters for the export spec whose source name is the Value resource string.
        /// </summary>
        private class ExportSpecSweepParameters : BasicSweepParameters
        {
            /// <summary>
            /// Passes every argument unchanged to the base; the constructor adds no state of its
            /// own.
            /// </summary>
            public ExportSpecSweepParameters(SweepParamsBase sweepParams, ICustomKind_ReadOnly<ReferencedValues> unitReferences, Func<Core.Unit> getYAxisUnit, ReportLabel fromLabel, ReportLabel toLabel) : base(sweepParams, unitReferences, getYAxisUnit, fromLabel, toLabel)
            {
            }

            /// <summary>
            /// This override is the only behaviour the subclass changes from BasicSweepParameters.
            /// </summary>
            public override string SourceName => Resources.Value;
        }
        #endregion

    }
}
