/*
 * A Windows Forms dialog hosts a WPF control for editing a path built from variables, with the
 * control bound to a VariablesModel. Both constructors build that model through CreateModel and
 * hook the model's add-variable command to AddVariable, which extends the shared user variable
 * collection. User-defined entries stay in step with that collection through change events, and
 * unless userVarsOnly is set, the dialog adds groups for system, measurement, environment and
 * special-folder variables. A one-second timer refreshes time-based variables. On close, an OK
 * result can be refused when no path is chosen, or else written back to the caller's text box when
 * one was given.
 */
using FenmeVio.UiModel;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.Common;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using static System.Environment;
using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.Properties;

namespace DalleVex.FenmeVio.Dialogs
{
    internal class EditPathWithVariablesDialog : Form
    {
        private VariablesModel _model;
        private readonly TextBox _textBox;
        private readonly UserVariableCollectionKind _vars;
        /// <summary>
        /// Defaults to true, so the text-box constructor never blocks OK on an empty path; only the
        /// path-string constructor can turn it off.
        /// </summary>
        private readonly bool _allowEmptyVariableSelection = true;
        private TimeVariableTracker _timeVariableTracker;
        /// <summary>
        /// Static, so it is shared by every dialog and filled once, on the first CreateModel call
        /// that includes the non-user groups.
        /// </summary>
        private static readonly List<SpecialFolder> SpecialFolders = new List<SpecialFolder>();
        private IContainer components;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private Components.WPF.EditPathWithVariablesControl editPathWithVariablesControl1;
        private Panel panelButtons;
        private HelpContextProvider helpContextProvider1;
        private Button buttonOK;
        private Button buttonHelp;
        private Button buttonCancel;
        private Timer timer1;

        public EditPathWithVariablesDialog(UserVariableCollectionKind vars, TextBox textBox, bool userVarsOnly = false)
        {
            InitializeComponent();
            // A Windows Forms timer raises Tick on the UI thread through the message loop, so the
            // first tick cannot run before this constructor returns and _model is set.
            timer1.Start();
            _vars = vars;
            _textBox = textBox;

            _model = CreateModel(vars, textBox.Text, true, userVarsOnly);
            // The control's add-variable action calls back into this dialog, which owns the
            // collection to add to.
            _model.SetAddVariableCommand(AddVariable);
            editPathWithVariablesControl1.DataContext = _model;
        }

        /// <summary>
        /// Used when no text box receives the result; callers read PathValue after the dialog
        /// closes instead. Without allowEmptyVariableSelection, OK needs a variable chosen.
        /// </summary>
        public EditPathWithVariablesDialog(UserVariableCollectionKind vars, string path, bool userVarsOnly = false, bool allowEmptyVariableSelection = true)
        {
            InitializeComponent();
            timer1.Start();
            _vars = vars;
            _allowEmptyVariableSelection = allowEmptyVariableSelection;

            _model = CreateModel(vars, path, true, userVarsOnly);
            _model.SetAddVariableCommand(AddVariable);
            editPathWithVariablesControl1.DataContext = _model;
        }

        /// <summary>
        /// Prompts until a name is added or the user gives an empty name or cancels. After a
        /// rejected name, the prompt shows the rejected text again, because varName keeps the last
        /// input.
        /// </summary>
        private void AddVariable()
        {
            // Suggests a default name that ContainsVarName reports as unused in the current
            // collection.
            var varName = CoreUtils.GenerateUniqueName(ResourceService.GetString(ResourceString.VariablesDefaultDescription),
                ContainsVarName);

            while (true)
            {
                varName = InputForm.InputBox(Resources.VariableNameLabel, Resources.CreateVariableTitle, false, varName,
                    null, null, this);
                if (string.IsNullOrEmpty(varName))
                {
                    return;
                }

                try
                {
                    // Adding here raises the collection's change event, which lets
                    // UserVariableGroup add the matching model.
                    _vars.Add(varName);
                    // WPF raises no change when DataContext is set to the object it already holds.
                    // Clearing it first forces every binding in the control to re-read the model.
                    editPathWithVariablesControl1.DataContext = null;
                    editPathWithVariablesControl1.DataContext = _model;
                }
                catch (APException ex)
                {
                    // Reports the error and shows the prompt again instead of closing.
                    ErrorService.ReportError(ex, false);
                    continue;
                }

                break;
            }
        }

        private bool ContainsVarName(string varName)
        {
            // An exact, case-sensitive match against each variable's current name.
            return _vars.Items.Any(v => v.Name.Value == varName);
        }

        /// <summary>
        /// The user-defined group always comes first. The other groups follow in a fixed order:
        /// system, measurements, environment, then special folders. Each variable's value is read
        /// once, at build time.
        /// </summary>
        public static VariablesModel CreateModel(UserVariableCollectionKind vars, string path, bool pathVisible = true, bool userVarsOnly = false)
        {
            var model = new VariablesModel(path, pathVisible, userVarsOnly);

            var userVarsGroup = new UserVariableGroup(vars);
            foreach (var userVar in vars.Items)
            {
                userVarsGroup.Add(new UserVariableModel(userVar));
            }
            model.AddGroup(userVarsGroup);

            if (!userVarsOnly)
            {
                var varsGroup = new VariableGroup(Resources.Variables_TelviRix, false);
                foreach (var sysVarName in UserVariableCollectionKind.SystemVariables)
                {
                    varsGroup.Add(sysVarName, vars.GetTelviRixSystemVariable(sysVarName, false));
                }
                model.AddGroup(varsGroup);

                varsGroup = new VariableGroup(Resources.Variables_Measurements, false);
                foreach (var measurementVar in vars.GetMeasurementVariables())
                {
                    varsGroup.Add(measurementVar, vars.GetMeasurementVariable(measurementVar));
                }
                model.AddGroup(varsGroup);

                varsGroup = new VariableGroup(Resources.Variables_Environment, true);
                foreach (var envVar in vars.GetEnvironmentVariables())
                {
                    varsGroup.Add(envVar, vars.GetEnvironmentVariable(envVar));
                }
                model.AddGroup(varsGroup);

                varsGroup = new VariableGroup(Resources.Variables_SystemFolders, true);
                if (SpecialFolders.Count == 0)
                {
                    foreach (SpecialFolder sf in Enum.GetValues(typeof(SpecialFolder)))
                    {
                        SpecialFolders.Add(sf);
                    }
                }
                foreach (var sf in SpecialFolders)
                {
                    var name = sf.ToString();
                    // Some SpecialFolder members share a value, such as Personal and MyDocuments.
                    // ToString gives the same name for both, so the second one would be a
                    // duplicate entry and is skipped here.
                    if (!varsGroup.Contains(name))
                        varsGroup.Add(name, vars.GetSystemFolder(sf));
                }
                model.AddGroup(varsGroup);
            }

            return model;
        }

        public string PathValue => _model.PathValue;

        /// <summary>
        /// Wraps one user variable and copies later name and value changes into the displayed Name
        /// and Value.
        /// </summary>
        private class UserVariableModel : VariableModel
        {
            public UserVariableKind UserVar { get; private set; }

            public UserVariableModel(UserVariableKind userVar)
                : base(userVar.Name.Value, userVar.Value.Value)
            {
                UserVar = userVar;
                UserVar.Name.ValueChanged += NameOnValueChanged;
                UserVar.Value.ValueChanged += ValueOnValueChanged;
            }

            private void ValueOnValueChanged(object sender, EventArgs eventArgs)
            {
                Value = UserVar.Value.Value;
            }

            private void NameOnValueChanged(object sender, EventArgs eventArgs)
            {
                Name = UserVar.Name.Value;
            }

            /// <summary>
            /// Unhooks from the variable's events so the variable no longer holds a reference to
            /// this model after disposal.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                UserVar.Name.ValueChanged -= NameOnValueChanged;
                UserVar.Value.ValueChanged -= ValueOnValueChanged;
                UserVar = null;
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Keeps its items matched to the user variable collection by rescanning after every
        /// change, whatever the event arguments say.
        /// </summary>
        private class UserVariableGroup : VariableGroup
        {
            private UserVariableCollectionKind _userVars;

            public UserVariableGroup(UserVariableCollectionKind userVars)
                : base(Resources.Variables_UserDefined, true)
            {
                _userVars = userVars;
                _userVars.CollectionChanged += UserVarsOnCollectionChanged;
            }

            private void UserVarsOnCollectionChanged(object sender,
                NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
            {
                // Changes are gathered first and applied after the scans, so Variables is not
                // changed while it is being enumerated.
                var added = new List<UserVariableKind>();
                var removed = new List<UserVariableModel>();

                foreach (var userVar in _userVars.Items)
                {
                    var contained = false;

                    foreach (var item in Variables)
                    {
                        // Every item in this group is a UserVariableModel, because only those are
                        // added to it.
                        var uvm = item as UserVariableModel;
                        // Matching is by reference to the variable object, not by name. A renamed
                        // variable keeps its model, and its name change reaches the model through
                        // NameOnValueChanged.
                        if (uvm.UserVar == userVar)
                        {
                            contained = true;
                            break;
                        }
                    }

                    if (!contained)
                    {
                        added.Add(userVar);
                    }
                }

                foreach (var userVar in added)
                {
                    Add(new UserVariableModel(userVar));
                }

                foreach (var item in Variables)
                {
                    var uvm = item as UserVariableModel;
                    // Models whose variable has left the collection are removed. Adds run before
                    // this check, so new models are already present and are not flagged.
                    if (!_userVars.Contains(uvm.UserVar))
                    {
                        removed.Add(uvm);
                    }
                }

                foreach (var userVar in removed)
                {
                    Remove(userVar);
                }
            }

            protected override void Dispose(bool disposing)
            {
                _userVars.CollectionChanged -= UserVarsOnCollectionChanged;
                _userVars = null;
                base.Dispose(disposing);
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Restores placement saved under the form's Name, which is the same key that
            // OnFormClosed saves under.
            WindowUtilities.RestoreWindowPreferences(this, Name);
        }

        /// <summary>
        /// OK with nothing chosen is refused when the caller needs a variable: the dialog stays open.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // DialogResult is already OK here when buttonOK was clicked. Cancelling the close
            // leaves the dialog open so the user can choose a path.
            if (DialogResult == DialogResult.OK && !_allowEmptyVariableSelection && string.IsNullOrWhiteSpace(_model.PathValue))
            {
                MessageBox.Show(this, Resources.SelectVariableFirst, Text, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WindowUtilities.SaveWindowPreferences(this, Name);

            base.OnFormClosed(e);
            // Runs only on OK and only for the text-box constructor; callers of the path-string
            // constructor read PathValue instead.
            if (_textBox != null && DialogResult == DialogResult.OK)
            {
                _textBox.Text = _model.PathValue;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Created on the first tick from the model's groups, which are complete by then. Later
            // ticks reuse it.
            if (_timeVariableTracker == null)
            {
                _timeVariableTracker = new TimeVariableTracker(_model.VariableGroups);
            }
            _timeVariableTracker.Update();
        }

        #region component designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes the model and clears the field, so a second Dispose call skips this
                // step.
                if (_model != null)
                {
                    _model.Dispose();
                    _model = null;
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DalleVex.FenmeVio.Dialogs.EditPathWithVariablesDialog));
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.editPathWithVariablesControl1 = new DalleVex.Components.WPF.EditPathWithVariablesControl();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // elementHost1
            // 
            this.helpContextProvider1.SetContextId(this.elementHost1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.elementHost1, "elementHost1");
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Child = this.editPathWithVariablesControl1;
            // 
            // panelButtons
            // 
            this.helpContextProvider1.SetContextId(this.panelButtons, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panelButtons.Controls.Add(this.buttonOK);
            this.panelButtons.Controls.Add(this.buttonHelp);
            this.panelButtons.Controls.Add(this.buttonCancel);
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.Name = "panelButtons";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // EditPathWithVariablesDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.EasySequencerDialog);
            this.Controls.Add(this.elementHost1);
            this.Controls.Add(this.panelButtons);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditPathWithVariablesDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }

}
