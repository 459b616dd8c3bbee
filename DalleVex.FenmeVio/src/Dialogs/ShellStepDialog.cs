/*
 * Edits one program step in a modal form, covering its name, command, arguments, working folder,
 * wait behavior, expected response, timeout and output variable. The constructor snapshots the
 * step's values into _initialValues. It then wraps each value in a setting object bound to its
 * control. The four wait radio buttons share one handler, which writes the chosen behavior to the
 * step and calls UpdateControls to enable the matching option panel. On Cancel with changes,
 * OnFormClosing asks the user and commits the snapshot back. Dispose unbinds each control before
 * disposing its setting.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.Common.Controls;
using DalleVex.Om.StatebaseServices;
using DalleVex.Components;
using DalleVex.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs
{
    public class ShellStepDialog : Form
    {
        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonHelp;
        private Label labelArguments;
        private SettingTextBox textBoxArguments;
        private Label labelItemName;
        private SettingTextBox textBoxItemName;
        private HelpContextProvider helpContextProvider1;
        private SettingTextBox textBoxResponse;
        private Label labelExpectedResponse;
        private RadioButton radioButtonDoNotWait;
        private RadioButton radioButtonWaitForExit;
        private RadioButton radioButtonWaitAndValidate;
        private ApTableLayoutPanel apTableLayoutPanel1;
        private Panel panel1;
        private FlowLayoutPanel flowLayoutPanelProgramResponse;
        private HorizontalDivider horizontalDivider1;
        private Button buttonArgsVars;
        private FilePathSelectorTextBox filePathSelectorTextBoxCommand;
        private FilePathSelectorTextBox filePathSelectorTextBoxWorkingFolder;
        private RadioButton radioButtonWaitForExitStoreOutputInVariable;
        private FlowLayoutPanel flowLayoutPanelProgramOutputVariable;
        private Label labelVariable;
        private SettingTextBox textBoxProgramOutputVariable;
        private Button buttonChooseProgramVariable;
        private HorizontalDivider horizontalDivider2;
        private FlowLayoutPanel flowLayoutPanelTimeout;
        private Label labelTimeout;
        private SettingTextBox textBoxTimeout;
        private IContainer components;

        /// <summary>
        /// Each setting wraps one step value and is bound to exactly one control in the
        /// constructor. Dispose releases them in the same control-then-setting pairs.
        /// </summary>
        private StringSetting _nameSetting;
        private StringSetting _commandSetting;
        private StringSetting _argsSetting;
        private StringSetting _workingDirSetting;
        private StringSetting _responseSetting;
        private DoubleSetting _timeoutSetting;
        private StringSetting _variableNameSetting;
        /// <summary>
        /// Filled once by CacheValues in the constructor. OnFormClosing uses it both to detect
        /// changes and as the batch committed back to undo them.
        /// </summary>
        private readonly List<StatebaseChange> _initialValues = new List<StatebaseChange>();
        /// <summary>
        /// The step under edit, null only when the parameterless constructor is used on its own.
        /// </summary>
        private readonly ShellStepKind _step;

        /// <summary>
        /// Only builds the controls. The step constructor chains here so every control exists, and
        /// its CheckedChanged handler is wired, before anything is bound.
        /// </summary>
        public ShellStepDialog()
        {
            InitializeComponent();
        }

        public ShellStepDialog(ShellStepKind step)
            : this()
        {
            _step = step;

            // Snapshots the step's current values before anything is edited, so Cancel can restore
            // them later. This must run before any setting or radio button below writes to the
            // step.
            step.CacheValues(_initialValues);

            _nameSetting = new StringSetting(step.Name);
            textBoxItemName.Setting = _nameSetting;

            // Only the command setting is given a delegate, ValidateCommandPath; the other string
            // settings are created from the step value alone.
            _commandSetting = new StringSetting(step.ShellCommand, ValidateCommandPath);
            // The file dialog returns the path of a shortcut itself rather than its target, which
            // ValidateCommandPath then relies on.
            filePathSelectorTextBoxCommand.DereferenceLinks = false;
            // Added filter to remove empty filter since most any program can be executed.
            filePathSelectorTextBoxCommand.Connect(string.Empty, _commandSetting, Properties.Resources.ProgramStepBrowseTitle, FilePathSelectorTextBox.FileDialogType.OpenFile, true, null);

            _argsSetting = new StringSetting(step.ShellArguments);
            textBoxArguments.Setting = _argsSetting;

            _workingDirSetting = new StringSetting(step.ShellWorkingDir);
            // The working folder uses a folder browser rather than a file dialog, with a null
            // title and the same empty filter as the command box.
            filePathSelectorTextBoxWorkingFolder.Connect(string.Empty, _workingDirSetting, null, FilePathSelectorTextBox.FileDialogType.FolderBrowser, true, null);


            // If the behavior is not one of the four listed, no button is set to true. Setting
            // Checked to false on an unchecked button raises no event, so in that case no handler
            // runs and UpdateControls is not called from here.
            ProgramStepWaitBehavior behavior = step.WaitForExit.Value;

            // Setting Checked raises CheckedChanged, so radioButtonWait_CheckedChanged runs here
            // and writes the same behavior back to the step. It also calls UpdateControls, which
            // enables the matching panel. _step has to be assigned before these lines, or the
            // handler skips the write.
            radioButtonDoNotWait.Checked = (behavior == ProgramStepWaitBehavior.DoNotWait);
            radioButtonWaitForExit.Checked = (behavior == ProgramStepWaitBehavior.WaitForExit);
            radioButtonWaitAndValidate.Checked = (behavior == ProgramStepWaitBehavior.WaitForExitAndValidate);
            radioButtonWaitForExitStoreOutputInVariable.Checked = (behavior == ProgramStepWaitBehavior.WaitForExitStoreOutputInVariable);

            _responseSetting = new StringSetting(step.ExpectedResponse);
            textBoxResponse.Setting = _responseSetting;

            // The timeout is a numeric setting tied to the statebase unit references, unlike the
            // plain string settings above.
            _timeoutSetting = new DoubleSetting(step.Timeout, OmManager.Instance.Statebase.UnitReferences, null);
            textBoxTimeout.Setting = _timeoutSetting;

            _variableNameSetting = new StringSetting(step.ProgramOutputVariable);
            textBoxProgramOutputVariable.Setting = _variableNameSetting;

            // Runs last, once every control is created and bound, to fix the widths of the table's
            // first two columns.
            AlignColumns(apTableLayoutPanel1);
        }

        /// <summary>
        /// Makes column 0 and column 1 as wide as the widest IColumnControl found in column 0, then
        /// fixes both as absolute widths so all rows line up.
        /// </summary>
        internal static void AlignColumns(TableLayoutPanel tableLayout)
        {
            // These laid-out widths are the floor for the result, since every Math.Max below can
            // only grow them.
            int[] startingColumnWidths = tableLayout.GetColumnWidths();
            int leftWidth = startingColumnWidths[0];
            int rightWidth = startingColumnWidths[1];

            // The first pass looks only at IColumnControls placed in column 0 and ignores other
            // controls. For example, starting widths 90 and 200 with controls reporting 100/180
            // and 80/220 give leftWidth 100 and rightWidth 220.
            for (int i = 0; i < tableLayout.RowCount; i++)
            {
                if (tableLayout.GetControlFromPosition(0, i) is IColumnControl leftControl)
                {
                    leftWidth = Math.Max(leftWidth, leftControl.GetColumnWidth(0));
                    rightWidth = Math.Max(rightWidth, leftControl.GetColumnWidth(1));
                }
            }

            // Layout is held while both column styles and control widths change, so the table lays
            // out once at ResumeLayout. Absolute sizing stops the columns from auto-sizing away
            // from the computed widths.
            tableLayout.SuspendLayout();
            tableLayout.ColumnStyles[0].SizeType = SizeType.Absolute;
            tableLayout.ColumnStyles[0].Width = leftWidth;
            tableLayout.ColumnStyles[1].SizeType = SizeType.Absolute;
            tableLayout.ColumnStyles[1].Width = rightWidth;

            for (int i = 0; i < tableLayout.RowCount; i++)
            {
                if (tableLayout.GetControlFromPosition(0, i) is IColumnControl leftControl)
                {
                    // The control grows by the total amount its inner columns grew. For example,
                    // with leftWidth 100 and rightWidth 220, a control whose columns were 80 and
                    // 200 gets a delta of 20 + 20 = 40, so it becomes 40 wider.
                    int delta = (leftWidth - leftControl.GetColumnWidth(0));
                    leftControl.SetColumnWidth(0, leftWidth);
                    delta += rightWidth - leftControl.GetColumnWidth(1);
                    leftControl.SetColumnWidth(1, rightWidth);
                    // leftControl came from GetControlFromPosition, which returns a Control, so
                    // this cast cannot fail.
                    Control ctrl = (Control)leftControl;
                    ctrl.Width += delta;
                }
            }

            // When exactly two column widths are reported, column 1 is widened so that controls in
            // column 0 spanning two columns still fit. For example, a 350-wide spanning control
            // with leftWidth 100 needs column 1 to be at least 250.
            if (startingColumnWidths.Length == 2)
            {
                for (int i = 0; i < tableLayout.RowCount; i++)
                {
                    Control ctrl = tableLayout.GetControlFromPosition(0, i);
                    if (ctrl != null && tableLayout.GetColumnSpan(ctrl) == 2)
                        rightWidth = Math.Max(rightWidth, ctrl.Width - leftWidth);
                }
                tableLayout.ColumnStyles[1].Width = rightWidth;
            }


            tableLayout.ResumeLayout();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The saved size and position are applied after base OnLoad has raised Load. this.Name
            // is "ShellStepDialog", set in InitializeComponent, and the same name is passed to the
            // save in OnFormClosed, so restore and save pair up.
            base.OnLoad(e);

            // restore form size and position from preferences
            WindowUtilities.RestoreWindowPreferences((WindowWrapper)this, this.Name);
        }


        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The prompt appears only when closing with Cancel and the step differs from the
            // snapshot. Closing through the title-bar close box also leaves DialogResult as
            // Cancel, so that path is covered too.
            if (this.DialogResult == DialogResult.Cancel && _step.AnyChanges(_initialValues))
            {
                var result = MessageBox.Show(Owner,
                    Resources.ConfirmCancelChanges,
                    Resources.CancelChangesTitle,
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    // Confirming discards the edits by committing the cached initial values back
                    // in one batch.
                    OmManager.Instance.CommitMultipleChanges(_initialValues.AsReadOnly(), false);
                }
                else
                {
                    // Declining keeps the dialog open with the user's edits intact.
                    e.Cancel = true;
                }
            }

            // The base call comes after e.Cancel is settled, so FormClosing subscribers receive
            // the final decision.
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // save form size and position preferences
            WindowUtilities.SaveWindowPreferences((WindowWrapper)this, this.Name, PreferencesType.User);

            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            // Managed parts are released only when disposing is true; the base call runs in both
            // cases.
            if (disposing)
            {
                // Each control is detached from its setting before that setting is disposed, so no
                // control keeps a reference to a disposed setting.
                textBoxItemName.Setting = null;
                _nameSetting?.Dispose();
                _nameSetting = null;

                // The two file path selectors are unbound with Disconnect, matching the Connect
                // calls in the constructor, rather than by clearing a Setting property.
                filePathSelectorTextBoxCommand.Disconnect();
                _commandSetting?.Dispose();
                _commandSetting = null;

                textBoxArguments.Setting = null;
                _argsSetting?.Dispose();
                _argsSetting = null;

                filePathSelectorTextBoxWorkingFolder.Disconnect();
                _workingDirSetting?.Dispose();
                _workingDirSetting = null;

                textBoxResponse.Setting = null;
                _responseSetting?.Dispose();
                _responseSetting = null;

                textBoxTimeout.Setting = null;
                _timeoutSetting?.Dispose();
                _timeoutSetting = null;

                textBoxProgramOutputVariable.Setting = null;
                _variableNameSetting?.Dispose();
                _variableNameSetting = null;

                // components owns helpContextProvider1, which InitializeComponent creates with it.
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, places each in apTableLayoutPanel1 by column and row, and loads
        /// text and layout from the form's resources. Rows run from name (0) through command,
        /// arguments, folder, wait options, output variable and timeout, down to the OK/Help/Cancel
        /// panel (13). OK and Cancel close the form through their DialogResult values. All four
        /// wait radio buttons are hooked to radioButtonWait_CheckedChanged here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ShellStepDialog));
            this.helpContextProvider1 = new HelpContextProvider(this.components);
            this.apTableLayoutPanel1 = new ApTableLayoutPanel();
            this.panel1 = new Panel();
            this.buttonOK = new Button();
            this.buttonHelp = new Button();
            this.buttonCancel = new Button();
            this.flowLayoutPanelProgramResponse = new FlowLayoutPanel();
            this.labelExpectedResponse = new Label();
            this.textBoxResponse = new SettingTextBox();
            this.labelItemName = new Label();
            this.radioButtonWaitAndValidate = new RadioButton();
            this.textBoxItemName = new SettingTextBox();
            this.radioButtonWaitForExit = new RadioButton();
            this.radioButtonDoNotWait = new RadioButton();
            this.labelArguments = new Label();
            this.textBoxArguments = new SettingTextBox();
            this.horizontalDivider1 = new HorizontalDivider();
            this.filePathSelectorTextBoxCommand = new FilePathSelectorTextBox();
            this.filePathSelectorTextBoxWorkingFolder = new FilePathSelectorTextBox();
            this.buttonArgsVars = new Button();
            this.radioButtonWaitForExitStoreOutputInVariable = new RadioButton();
            this.flowLayoutPanelProgramOutputVariable = new FlowLayoutPanel();
            this.labelVariable = new Label();
            this.textBoxProgramOutputVariable = new SettingTextBox();
            this.buttonChooseProgramVariable = new Button();
            this.horizontalDivider2 = new HorizontalDivider();
            this.flowLayoutPanelTimeout = new FlowLayoutPanel();
            this.labelTimeout = new Label();
            this.textBoxTimeout = new SettingTextBox();
            this.apTableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanelProgramResponse.SuspendLayout();
            this.flowLayoutPanelProgramOutputVariable.SuspendLayout();
            this.flowLayoutPanelTimeout.SuspendLayout();
            this.SuspendLayout();
            // 
            // helpContextProvider1
            // 
            this.helpContextProvider1.CustomHelpFile = null;
            // 
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, HelpContextId.None);
            this.apTableLayoutPanel1.Controls.Add(this.panel1, 1, 13);
            this.apTableLayoutPanel1.Controls.Add(this.flowLayoutPanelProgramResponse, 1, 7);
            this.apTableLayoutPanel1.Controls.Add(this.labelItemName, 0, 0);
            this.apTableLayoutPanel1.Controls.Add(this.radioButtonWaitAndValidate, 1, 6);
            this.apTableLayoutPanel1.Controls.Add(this.textBoxItemName, 1, 0);
            this.apTableLayoutPanel1.Controls.Add(this.radioButtonWaitForExit, 1, 5);
            this.apTableLayoutPanel1.Controls.Add(this.radioButtonDoNotWait, 1, 4);
            this.apTableLayoutPanel1.Controls.Add(this.labelArguments, 0, 2);
            this.apTableLayoutPanel1.Controls.Add(this.textBoxArguments, 1, 2);
            this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 12);
            this.apTableLayoutPanel1.Controls.Add(this.filePathSelectorTextBoxCommand, 0, 1);
            this.apTableLayoutPanel1.Controls.Add(this.filePathSelectorTextBoxWorkingFolder, 0, 3);
            this.apTableLayoutPanel1.Controls.Add(this.buttonArgsVars, 2, 2);
            this.apTableLayoutPanel1.Controls.Add(this.radioButtonWaitForExitStoreOutputInVariable, 1, 8);
            this.apTableLayoutPanel1.Controls.Add(this.flowLayoutPanelProgramOutputVariable, 1, 9);
            this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider2, 0, 10);
            this.apTableLayoutPanel1.Controls.Add(this.flowLayoutPanelTimeout, 1, 11);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.apTableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.helpContextProvider1.SetContextId(this.panel1, HelpContextId.None);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Name = "panel1";
            // 
            // buttonOK
            // 
            this.helpContextProvider1.SetContextId(this.buttonOK, HelpContextId.None);
            this.buttonOK.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            // 
            // buttonHelp
            // 
            this.helpContextProvider1.SetContextId(this.buttonHelp, HelpContextId.None);
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
            // 
            // buttonCancel
            // 
            this.helpContextProvider1.SetContextId(this.buttonCancel, HelpContextId.None);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            // 
            // flowLayoutPanelProgramResponse
            // 
            resources.ApplyResources(this.flowLayoutPanelProgramResponse, "flowLayoutPanelProgramResponse");
            this.apTableLayoutPanel1.SetColumnSpan(this.flowLayoutPanelProgramResponse, 2);
            this.helpContextProvider1.SetContextId(this.flowLayoutPanelProgramResponse, HelpContextId.None);
            this.flowLayoutPanelProgramResponse.Controls.Add(this.labelExpectedResponse);
            this.flowLayoutPanelProgramResponse.Controls.Add(this.textBoxResponse);
            this.flowLayoutPanelProgramResponse.Name = "flowLayoutPanelProgramResponse";
            // 
            // labelExpectedResponse
            // 
            resources.ApplyResources(this.labelExpectedResponse, "labelExpectedResponse");
            this.helpContextProvider1.SetContextId(this.labelExpectedResponse, HelpContextId.None);
            this.labelExpectedResponse.Name = "labelExpectedResponse";
            // 
            // textBoxResponse
            // 
            this.helpContextProvider1.SetContextId(this.textBoxResponse, HelpContextId.None);
            this.textBoxResponse.HideTextWhenDisabled = false;
            resources.ApplyResources(this.textBoxResponse, "textBoxResponse");
            this.textBoxResponse.Name = "textBoxResponse";
            this.textBoxResponse.UseDefaultWindowEditingRules = false;
            // 
            // labelItemName
            // 
            resources.ApplyResources(this.labelItemName, "labelItemName");
            this.helpContextProvider1.SetContextId(this.labelItemName, HelpContextId.None);
            this.labelItemName.Name = "labelItemName";
            // 
            // radioButtonWaitAndValidate
            // 
            resources.ApplyResources(this.radioButtonWaitAndValidate, "radioButtonWaitAndValidate");
            this.helpContextProvider1.SetContextId(this.radioButtonWaitAndValidate, HelpContextId.None);
            this.radioButtonWaitAndValidate.Name = "radioButtonWaitAndValidate";
            this.radioButtonWaitAndValidate.TabStop = true;
            this.radioButtonWaitAndValidate.UseVisualStyleBackColor = true;
            this.radioButtonWaitAndValidate.CheckedChanged += new EventHandler(this.radioButtonWait_CheckedChanged);
            // 
            // textBoxItemName
            // 
            resources.ApplyResources(this.textBoxItemName, "textBoxItemName");
            this.helpContextProvider1.SetContextId(this.textBoxItemName, HelpContextId.None);
            this.textBoxItemName.HideTextWhenDisabled = false;
            this.textBoxItemName.Name = "textBoxItemName";
            this.textBoxItemName.UseDefaultWindowEditingRules = false;
            // 
            // radioButtonWaitForExit
            // 
            resources.ApplyResources(this.radioButtonWaitForExit, "radioButtonWaitForExit");
            this.helpContextProvider1.SetContextId(this.radioButtonWaitForExit, HelpContextId.None);
            this.radioButtonWaitForExit.Name = "radioButtonWaitForExit";
            this.radioButtonWaitForExit.TabStop = true;
            this.radioButtonWaitForExit.UseVisualStyleBackColor = true;
            this.radioButtonWaitForExit.CheckedChanged += new EventHandler(this.radioButtonWait_CheckedChanged);
            // 
            // radioButtonDoNotWait
            // 
            resources.ApplyResources(this.radioButtonDoNotWait, "radioButtonDoNotWait");
            this.helpContextProvider1.SetContextId(this.radioButtonDoNotWait, HelpContextId.None);
            this.radioButtonDoNotWait.Name = "radioButtonDoNotWait";
            this.radioButtonDoNotWait.TabStop = true;
            this.radioButtonDoNotWait.UseVisualStyleBackColor = true;
            this.radioButtonDoNotWait.CheckedChanged += new EventHandler(this.radioButtonWait_CheckedChanged);
            // 
            // labelArguments
            // 
            resources.ApplyResources(this.labelArguments, "labelArguments");
            this.helpContextProvider1.SetContextId(this.labelArguments, HelpContextId.None);
            this.labelArguments.Name = "labelArguments";
            // 
            // textBoxArguments
            // 
            resources.ApplyResources(this.textBoxArguments, "textBoxArguments");
            this.helpContextProvider1.SetContextId(this.textBoxArguments, HelpContextId.None);
            this.textBoxArguments.HideTextWhenDisabled = false;
            this.textBoxArguments.Name = "textBoxArguments";
            this.textBoxArguments.UseDefaultWindowEditingRules = false;
            // 
            // horizontalDivider1
            // 
            this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 3);
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, HelpContextId.None);
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // filePathSelectorTextBoxCommand
            // 
            this.apTableLayoutPanel1.SetColumnSpan(this.filePathSelectorTextBoxCommand, 3);
            this.helpContextProvider1.SetContextId(this.filePathSelectorTextBoxCommand, HelpContextId.None);
            resources.ApplyResources(this.filePathSelectorTextBoxCommand, "filePathSelectorTextBoxCommand");
            this.filePathSelectorTextBoxCommand.Label = "Command:";
            this.filePathSelectorTextBoxCommand.Name = "filePathSelectorTextBoxCommand";
            // 
            // filePathSelectorTextBoxWorkingFolder
            // 
            this.apTableLayoutPanel1.SetColumnSpan(this.filePathSelectorTextBoxWorkingFolder, 3);
            this.helpContextProvider1.SetContextId(this.filePathSelectorTextBoxWorkingFolder, HelpContextId.None);
            resources.ApplyResources(this.filePathSelectorTextBoxWorkingFolder, "filePathSelectorTextBoxWorkingFolder");
            this.filePathSelectorTextBoxWorkingFolder.Label = "Working Folder:";
            this.filePathSelectorTextBoxWorkingFolder.Name = "filePathSelectorTextBoxWorkingFolder";
            // 
            // buttonArgsVars
            // 
            resources.ApplyResources(this.buttonArgsVars, "buttonArgsVars");
            this.helpContextProvider1.SetContextId(this.buttonArgsVars, HelpContextId.None);
            this.buttonArgsVars.Name = "buttonArgsVars";
            this.buttonArgsVars.UseVisualStyleBackColor = true;
            this.buttonArgsVars.Click += new EventHandler(this.buttonArgsVars_Click);
            // 
            // radioButtonWaitForExitStoreOutputInVariable
            // 
            resources.ApplyResources(this.radioButtonWaitForExitStoreOutputInVariable, "radioButtonWaitForExitStoreOutputInVariable");
            this.helpContextProvider1.SetContextId(this.radioButtonWaitForExitStoreOutputInVariable, HelpContextId.None);
            this.radioButtonWaitForExitStoreOutputInVariable.Name = "radioButtonWaitForExitStoreOutputInVariable";
            this.radioButtonWaitForExitStoreOutputInVariable.TabStop = true;
            this.radioButtonWaitForExitStoreOutputInVariable.UseVisualStyleBackColor = true;
            this.radioButtonWaitForExitStoreOutputInVariable.CheckedChanged += new EventHandler(this.radioButtonWait_CheckedChanged);
            // 
            // flowLayoutPanelProgramOutputVariable
            // 
            resources.ApplyResources(this.flowLayoutPanelProgramOutputVariable, "flowLayoutPanelProgramOutputVariable");
            this.helpContextProvider1.SetContextId(this.flowLayoutPanelProgramOutputVariable, HelpContextId.None);
            this.flowLayoutPanelProgramOutputVariable.Controls.Add(this.labelVariable);
            this.flowLayoutPanelProgramOutputVariable.Controls.Add(this.textBoxProgramOutputVariable);
            this.flowLayoutPanelProgramOutputVariable.Controls.Add(this.buttonChooseProgramVariable);
            this.flowLayoutPanelProgramOutputVariable.Name = "flowLayoutPanelProgramOutputVariable";
            // 
            // labelVariable
            // 
            resources.ApplyResources(this.labelVariable, "labelVariable");
            this.helpContextProvider1.SetContextId(this.labelVariable, HelpContextId.None);
            this.labelVariable.Name = "labelVariable";
            // 
            // textBoxProgramOutputVariable
            // 
            this.helpContextProvider1.SetContextId(this.textBoxProgramOutputVariable, HelpContextId.None);
            this.textBoxProgramOutputVariable.HideTextWhenDisabled = false;
            resources.ApplyResources(this.textBoxProgramOutputVariable, "textBoxProgramOutputVariable");
            this.textBoxProgramOutputVariable.Name = "textBoxProgramOutputVariable";
            this.textBoxProgramOutputVariable.UseDefaultWindowEditingRules = false;
            // 
            // buttonChooseProgramVariable
            // 
            resources.ApplyResources(this.buttonChooseProgramVariable, "buttonChooseProgramVariable");
            this.helpContextProvider1.SetContextId(this.buttonChooseProgramVariable, HelpContextId.None);
            this.buttonChooseProgramVariable.Name = "buttonChooseProgramVariable";
            this.buttonChooseProgramVariable.UseVisualStyleBackColor = true;
            this.buttonChooseProgramVariable.Click += new EventHandler(this.buttonChooseProgramVariable_Click);
            // 
            // horizontalDivider2
            // 
            this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider2, 3);
            this.helpContextProvider1.SetContextId(this.horizontalDivider2, HelpContextId.None);
            resources.ApplyResources(this.horizontalDivider2, "horizontalDivider2");
            this.horizontalDivider2.Label = null;
            this.horizontalDivider2.Name = "horizontalDivider2";
            this.horizontalDivider2.TabStop = false;
            // 
            // flowLayoutPanelTimeout
            // 
            resources.ApplyResources(this.flowLayoutPanelTimeout, "flowLayoutPanelTimeout");
            this.helpContextProvider1.SetContextId(this.flowLayoutPanelTimeout, HelpContextId.None);
            this.flowLayoutPanelTimeout.Controls.Add(this.labelTimeout);
            this.flowLayoutPanelTimeout.Controls.Add(this.textBoxTimeout);
            this.flowLayoutPanelTimeout.Name = "flowLayoutPanelTimeout";
            // 
            // labelTimeout
            // 
            resources.ApplyResources(this.labelTimeout, "labelTimeout");
            this.helpContextProvider1.SetContextId(this.labelTimeout, HelpContextId.None);
            this.labelTimeout.Name = "labelTimeout";
            // 
            // textBoxTimeout
            // 
            this.helpContextProvider1.SetContextId(this.textBoxTimeout, HelpContextId.None);
            this.textBoxTimeout.HideTextWhenDisabled = false;
            resources.ApplyResources(this.textBoxTimeout, "textBoxTimeout");
            this.textBoxTimeout.Name = "textBoxTimeout";
            this.textBoxTimeout.UseDefaultWindowEditingRules = false;
            // 
            // ShellStepDialog
            // 
            resources.ApplyResources(this, "$this");
            this.helpContextProvider1.SetContextId(this, HelpContextId.ShellStepDialog);
            this.Controls.Add(this.apTableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShellStepDialog";
            this.ShowInTaskbar = false;
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanelProgramResponse.ResumeLayout(false);
            this.flowLayoutPanelProgramResponse.PerformLayout();
            this.flowLayoutPanelProgramOutputVariable.ResumeLayout(false);
            this.flowLayoutPanelProgramOutputVariable.PerformLayout();
            this.flowLayoutPanelTimeout.ResumeLayout(false);
            this.flowLayoutPanelTimeout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Only strips ".lnk" when the name without its extension itself ends in ".lnk". The
        /// extension test ignores case, but EndsWith does not.
        /// </summary>
        public static string ValidateCommandPath(string actualFileName)
        {
            // For null or empty input, both Path calls return null or empty, so the condition
            // below fails and the input is returned as it is.
            string extension = Path.GetExtension(actualFileName);
            string fileName = Path.GetFileNameWithoutExtension(actualFileName);
            // Example: "C:\Tools\app.lnk.lnk" becomes "C:\Tools\app.lnk". A plain
            // "C:\Tools\app.lnk" is returned unchanged, because "app" does not end with ".lnk".
            if (!string.IsNullOrEmpty(extension) && string.Compare(extension, ".lnk", true) == 0 && !string.IsNullOrEmpty(fileName) && fileName.EndsWith(extension))
            {
                // If someone selects a link, then the .lnk extension needs to removed
                // so that it uses the filename of the link for the shortcut and not the application
                // name that is pointed to by that shortcut's link.
                actualFileName = Path.Combine(Path.GetDirectoryName(actualFileName), fileName);
            }
            return actualFileName;
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Passes the form, whose help context id is set to ShellStepDialog in
            // InitializeComponent.
            helpContextProvider1.ShowHelp(this);
        }

        /// <summary>
        /// Both option panels start disabled, and at most one is re-enabled for the current
        /// behavior. Any behavior value not listed here throws.
        /// </summary>
        private void UpdateControls()
        {
            flowLayoutPanelProgramResponse.Enabled = false;
            flowLayoutPanelProgramOutputVariable.Enabled = false;

            // Reads the step, not the radio buttons, so the enabled panel always follows the
            // stored behavior.
            switch (_step.WaitForExit.Value)
            {
                case ProgramStepWaitBehavior.WaitForExitAndValidate:
                    flowLayoutPanelProgramResponse.Enabled = true;
                    break;
                case ProgramStepWaitBehavior.WaitForExitStoreOutputInVariable:
                    flowLayoutPanelProgramOutputVariable.Enabled = true;
                    break;
                case ProgramStepWaitBehavior.DoNotWait:
                case ProgramStepWaitBehavior.WaitForExit:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void radioButtonWait_CheckedChanged(object sender, EventArgs e)
        {
            // The parameterless constructor leaves _step null, so the write is skipped in that
            // case.
            if (_step != null)
            {
                // Starting from the current value matters because unchecking the old button raises
                // CheckedChanged before the new one is checked. In that moment no button is
                // checked, so the stored behavior is left as it is.
                ProgramStepWaitBehavior behavior = _step.WaitForExit.Value;

                // All four buttons sit directly in apTableLayoutPanel1, so checking one unchecks
                // the others. Once a change settles, at most one branch matches.
                if (radioButtonWaitForExit.Checked)
                    behavior = ProgramStepWaitBehavior.WaitForExit;
                else if (radioButtonWaitAndValidate.Checked)
                    behavior = ProgramStepWaitBehavior.WaitForExitAndValidate;
                else if (radioButtonDoNotWait.Checked)
                    behavior = ProgramStepWaitBehavior.DoNotWait;
                else if (radioButtonWaitForExitStoreOutputInVariable.Checked)
                    behavior = ProgramStepWaitBehavior.WaitForExitStoreOutputInVariable;

                // The value is written even when it is unchanged, for example on the unchecking
                // event, which writes back the value it read.
                _step.WaitForExit.Value = behavior;
            }
            // This runs on both the unchecking and the checking event of a switch, and the second
            // call sees the new behavior.
            UpdateControls();
        }

        private void buttonArgsVars_Click(object sender, EventArgs e)
        {
            // The variable editor changes textBoxArguments directly. Copying its text into the
            // setting only on OK is what pushes the edit to the step.
            using (var dialog = new EditPathWithVariablesDialog(OmManager.Instance.Statebase.UserVariables, textBoxArguments, false))
            {
                // On any result other than OK the setting is left as it was.
                if (dialog.ShowDialog(Owner) == DialogResult.OK)
                    _argsSetting.Text = textBoxArguments.Text;
            }
        }

        private void buttonChooseProgramVariable_Click(object sender, EventArgs e)
        {
            // Same pattern as the arguments editor, with true passed as the third argument for
            // choosing the output variable.
            using (var dialog = new EditPathWithVariablesDialog(OmManager.Instance.Statebase.UserVariables, textBoxProgramOutputVariable, true))
            {
                if (dialog.ShowDialog(Owner) == DialogResult.OK)
                    _variableNameSetting.Text = textBoxProgramOutputVariable.Text;
            }
        }
    }
}
