/*
 * Lets the user pick where a new sweep table starts from: a new custom sweep, a built-in sweep
 * type, or a stored table or sweep-definition blob. Choosing an entry in comboBoxDefinition builds
 * a SteppedFrequencySweepDefinition through GetSignalDefinition to preview it. Editable
 * definitions show start, stop, step-type and point-count inputs, which are bound to private
 * fields through disconnected settings. Definitions that cannot be edited show read-only reading
 * boxes filled from their sweep points instead. EditNewDefinition rebuilds the selected definition
 * under a unique name, attaches a save function and opens EditSweepTableDialog modally, while the
 * OK handler rejects equal start and stop values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Processing.Interpolation;
using DalleVex.Common.Controls;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Dialog that picks a starting sweep (a new custom sweep, a built-in sweep type, or a stored
    /// table) and opens the table editor on a copy with a unique name.
    /// </summary>
    internal class CreateFlexSweepDialog : Form
    {
        /// <summary>
        /// Each disconnected setting reads and writes one private field through the getter, update
        /// and validate delegates built in the constructor, so the controls never hold the values
        /// themselves.
        /// </summary>
        private readonly DisconnectedDoubleSetting _startSetting;
        private readonly DisconnectedDoubleSetting _stopSetting;
        private readonly DisconnectedIntSetting _numPointsSetting;

        /// <summary>
        /// These four boxes stay null until OnShown clones them, and the selection handler shows
        /// them in place of the editable inputs when a definition cannot be edited.
        /// </summary>
        private ReadingTextBox readingStartFreq;
        private ReadingTextBox readingStopFreq;
        private ReadingTextBox readingStepType;
        private ReadingTextBox readingNumPoints;

        /// <summary>
        /// Pairs a sweep type with an optional stored blob, and GetSignalDefinition uses this pair
        /// to decide how to obtain the sweep data.
        /// </summary>
        private class ComboItem
        {
            /// <summary>
            /// Custom marks the new-table entry and ExternalTable marks stored blobs, while any
            /// other value is a built-in type resolved through ExternalSweepDefinition.Lookup.
            /// </summary>
            public readonly FrequencySweepSignalType signal;
            /// <summary>
            /// This is non-null only for ExternalTable items, which take their name from the stored
            /// blob.
            /// </summary>
            public readonly BlobHandle bhSignalDefinition;

            public ComboItem(FrequencySweepSignalType signal, BlobHandle bhSignal)
            {
                this.signal = signal;
                this.bhSignalDefinition = bhSignal;
            }

            /// <summary>
            /// The combo box shows this text, and it also becomes the definition name when no
            /// unique name is asked for.
            /// </summary>
            public override string ToString()
            {
                if (bhSignalDefinition != null)
                    return bhSignalDefinition.Name;
                if (signal == FrequencySweepSignalType.Custom)
                    return Resources.NewSweepTable;
                return ResourceService.GetString(signal);
            }
        }
        /// <summary>
        /// These defaults of 20 Hz to 20000 Hz with 2 points lie inside the ranges that
        /// ValidateFrequency and ValidateNumPoints accept.
        /// </summary>
        private double _startFreq = 20;
        private double _stopFreq = 20000;
        private int _numPoints = 2;
        /// <summary>
        /// Passed to SaveNewDefinition by both save functions, the default one in
        /// GetSignalDefinition and the one attached in EditNewDefinition.
        /// </summary>
        private readonly ISignalSelector _selector;

        /// <summary>
        /// Holds designer-created components such as helpContextProvider1, and Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.ComboBox comboBoxSweepType;
        protected System.Windows.Forms.Label labelSweepType;
        protected DalleVex.Components.SettingNumericUpDown settingNumericUpDownPoints;
        protected System.Windows.Forms.Label labelPoints;
        protected System.Windows.Forms.Label labelStart;
        protected DalleVex.Components.SettingComboBox settingComboBoxStop;
        protected System.Windows.Forms.Label labelStop;
        protected DalleVex.Components.SettingComboBox settingComboBoxStart;
        protected System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ComboBox comboBoxDefinition;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;

        /// <summary>
        /// Fills the source list and builds the three settings but selects no item, so no preview
        /// runs and no definition is built until OnShown sets the index.
        /// </summary>
        public CreateFlexSweepDialog(ISignalSelector selector)
        {
            InitializeComponent();
            _selector = selector;
            // Custom goes in first so that index 0 is always "new sweep table". Both OnShown and
            // the error path in the selection handler rely on that index.
            comboBoxDefinition.Items.Add(new ComboItem(FrequencySweepSignalType.Custom, null));
            foreach (FrequencySweepSignalType typeEnum in Enum.GetValues(typeof(FrequencySweepSignalType)))
            {
                // Custom is already listed, and ExternalTable entries come from the blob store
                // below, so neither is added from the enum.
                if (typeEnum == FrequencySweepSignalType.ExternalTable
                    || typeEnum == FrequencySweepSignalType.Custom)
                    continue;
                comboBoxDefinition.Items.Add(new ComboItem(typeEnum, null));
            }
            // Both sweep-definition and table-data blobs are listed, after the built-in types and
            // in the order the store returns them.
            foreach (BlobHandle bh in BlobStore.Instance.GetAllBlobHandles())
            {
                if (bh.Type == BlobType.FrequencySweepDefinition || bh.Type == BlobType.TableData)
                    comboBoxDefinition.Items.Add(new ComboItem(FrequencySweepSignalType.ExternalTable, bh));
            }
            // The unit references of the active signal path are handed to both frequency settings,
            // and GetSignalDefinition reads the same path again when it wraps the definition.
            SignalPathSetupContext setupContext = OmManager.Instance.ActiveSignalPath.SignalPathSetup;
            // Start and stop share ValidateFrequency, so each value is checked on its own; how
            // start relates to stop is tested only for equality, in buttonOK_Click.
            _startSetting = new DisconnectedDoubleSetting(() => _startFreq, UpdateStartFreq, () => true, ValidateFrequency, Unit.Hertz, Unit.Hertz, setupContext.UnitReferences);
            settingComboBoxStart.Setting = _startSetting;
            _stopSetting = new DisconnectedDoubleSetting(() => _stopFreq, UpdateStopFreq, () => true, ValidateFrequency, Unit.Hertz, Unit.Hertz, setupContext.UnitReferences);
            settingComboBoxStop.Setting = _stopSetting;

            // IncludeSweepStepType filters the enum values loaded here down to Linear and Log.
            Utility.LoadComboBox<SweepStepType>(comboBoxSweepType, IncludeSweepStepType, null);

            _numPointsSetting = new DisconnectedIntSetting(() => _numPoints, UpdateNumPoints, () => true, ValidateNumPoints);
            // These limits override the designer's maximum of 100000 and must stay equal to the
            // bounds in ValidateNumPoints.
            settingNumericUpDownPoints.Minimum = 2;
            settingNumericUpDownPoints.Maximum = 65535;
            settingNumericUpDownPoints.Setting = _numPointsSetting;
        }

        /// <summary>
        /// Filter for LoadComboBox that keeps only Linear and Log and drops every other step type,
        /// Custom included. The cast throws if it is handed an enum of another type.
        /// </summary>
        private bool IncludeSweepStepType(Enum e)
        {
            SweepStepType ss = (SweepStepType)e;
            switch (ss)
            {
                case SweepStepType.Linear: return true;
                case SweepStepType.Log: return true;
                default:                return false;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The reading controls exist only from here on. Selecting index 0 afterwards makes the
            // selection handler fill them. It fires because the index changes from -1.
            readingStartFreq = settingComboBoxStart.CloneControlWithReadingControl(true);
            readingStopFreq = settingComboBoxStop.CloneControlWithReadingControl(true);
            readingStepType = comboBoxSweepType.CloneControlWithReadingControl(true);
            readingNumPoints = settingNumericUpDownPoints.CloneControlWithReadingControl(true);
            comboBoxDefinition.SelectedIndex = 0;
            comboBoxDefinition.Enabled = true;
        }

        /// <summary>
        /// Update callback of _startSetting that stores the accepted value and then notifies the
        /// setting so its bound control refreshes. UpdateStopFreq and UpdateNumPoints follow the
        /// same pattern.
        /// </summary>
        private void UpdateStartFreq(double min)
        {
            _startFreq = min;
            // A change callback can arrive before the setting field is assigned, so it is checked
            // for null.
            if (_startSetting != null)
                _startSetting.FireValueChanged();
        }

        private void UpdateStopFreq(double max)
        {
            _stopFreq = max;
            if (_stopSetting != null)
                _stopSetting.FireValueChanged();
        }

        /// <summary>
        /// Returns the value unchanged when it is in range, and the exception text carries both
        /// bounds formatted in hertz. For example, 0.05 throws, while 0.1 and 1000000 pass.
        /// </summary>
        private static double ValidateFrequency(double proposedVal)
        {
            // The accepted range is 0.1 Hz to 1 MHz, inclusive at both ends.
            if (proposedVal < 0.1 || proposedVal > 1000000)
                throw ApiExtensions.MakeException(APError.OutOfLegalRange, null, UnitServices.GetString(ReferencedValues.Empty, 0.1, Unit.Hertz, Unit.Hertz), UnitServices.GetString(ReferencedValues.Empty, 1000000, Unit.Hertz, Unit.Hertz));

            return proposedVal;
        }

        private void UpdateNumPoints(int pts)
        {
            _numPoints = pts;
            if (_numPointsSetting != null)
                _numPointsSetting.FireValueChanged();
        }

        /// <summary>
        /// For example, 1 and 65536 throw, while 2 and 65535 pass. The numeric control's limits in
        /// the constructor keep the spinner inside the same range.
        /// </summary>
        private static int ValidateNumPoints(int proposedVal)
        {
            // The accepted range is 2 to 65535 points, inclusive.
            if (proposedVal < 2 || proposedVal > 65535)
                throw ApiExtensions.MakeException(APError.OutOfLegalRange2Params, null, 2.ToString(), 65535.ToString());

            return proposedVal;
        }

        /// <summary>
        /// Runs on every change of the selected source, including the fallback to index 0, and
        /// rebuilds the preview definition from scratch each time.
        /// </summary>
        private void comboBoxDefinition_SelectedIndexChanged(object sender, EventArgs e)
        {
            SteppedFrequencySweepDefinition sigDef;
            try
            {
                // The definition is built only to preview its values, so the combo text serves as
                // its name.
                sigDef = GetSignalDefinition((ComboItem)comboBoxDefinition.SelectedItem, false);
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex);
                // On failure the selection falls back to the custom entry, which re-enters this
                // handler.
                comboBoxDefinition.SelectedIndex = 0;
                return;
            }

            // CanEdit decides which set of controls is visible: the editable inputs when it is
            // true, and the readings when it is false.
            bool canEdit = sigDef.CanEdit;

            // Before OnShown the readings are null, so only the visibility of the editable
            // controls is set. All four readings are created together, so checking one is enough.
            if (readingStopFreq != null)
            {
                readingStartFreq.Visible = !canEdit;
                readingStopFreq.Visible = !canEdit;
                readingNumPoints.Visible = !canEdit;
                readingStepType.Visible = !canEdit;

                // Start and stop are shown as the first and last sweep points.
                readingStartFreq.Text = UnitServices.GetString(ReferencedValues.Empty, sigDef.SweepPoints[0], Unit.Hertz, Unit.Hertz);
                readingStopFreq.Text = UnitServices.GetString(ReferencedValues.Empty, sigDef.SweepPoints[sigDef.SweepPoints.Length - 1], Unit.Hertz, Unit.Hertz);
                readingNumPoints.Text = sigDef.NumberOfPoints.ToString();
                // The step type is inferred from the point spacing. Irregular spacing is shown as
                // Custom.
                switch (InterpolationUtilities.ComputeSpacingType(sigDef.SweepPoints))
                {
                    case InterpolationUtilities.StepSpacingType.Linear:
                        readingStepType.Text = ResourceService.GetString(SweepStepType.Linear);
                        break;
                    case InterpolationUtilities.StepSpacingType.LogSpacing:
                        readingStepType.Text = ResourceService.GetString(SweepStepType.Log);
                        break;
                    case InterpolationUtilities.StepSpacingType.Irregular:
                        readingStepType.Text = ResourceService.GetString(SweepStepType.Custom);
                        break;
                    default:
                        // This throw lies outside the try block above, so ErrorService does not
                        // report it and the selection is not reset.
                        throw new ArgumentOutOfRangeException();
                }
            }
            settingComboBoxStart.Visible = canEdit;
            settingComboBoxStop.Visible = canEdit;
            settingNumericUpDownPoints.Visible = canEdit;
            comboBoxSweepType.Visible = canEdit;
        }

        /// <summary>
        /// Works in two stages: it first obtains the raw sweep data for the item's kind, then picks
        /// a name and wraps both in a SteppedFrequencySweepDefinition. Exceptions propagate to the
        /// caller, and both callers catch APException.
        /// </summary>
        private SteppedFrequencySweepDefinition GetSignalDefinition(ComboItem comboItem, bool getUniqueName)
        {
            ExternalSweepDefinition.SweepDefinition def;

            if (comboItem.signal == FrequencySweepSignalType.Custom)
            {
                // The index is cast directly to SweepStepType, so the combo items must keep enum
                // order. Any value other than Linear gives a log sweep.
                SweepStepType stepType = (SweepStepType)comboBoxSweepType.SelectedIndex;
                // With the defaults and Linear selected, this receives 20, 20000, 2 and true. The
                // field values are read at the moment of the call, so the preview reflects the
                // inputs as they are when the selection changes.
                def = ExternalSweepDefinition.CreateDefinition(_startFreq, _stopFreq, _numPoints, stepType == SweepStepType.Linear);
            }
            else
            {
                if (comboItem.signal != FrequencySweepSignalType.ExternalTable)
                    def = ExternalSweepDefinition.Lookup(comboItem.signal);
                else
                    def = ExternalSweepDefinition.SweepDefinition.ParseDefinitionInBlobHandle(comboItem.bhSignalDefinition);
            }

            string name;
            if (!getUniqueName)
                name = comboItem.ToString();
            else
            {
                // start out pick a name not being used already for auto-naming.
                name = Resources.NewSweepTable;
                // The loop rescans the store until no stored table matches. With "…1.csv" and
                // "…2.csv" present, the result ends in 3. The first match yields "1" again, which
                // only costs one extra pass.
                int i = 0;
                string baseName = name + "1";
                bool tryOneMore = false;
                do
                {
                    tryOneMore = false;
                    foreach (BlobHandle bh in BlobStore.Instance.GetAllBlobHandles())
                    {
                        if (bh.Type == BlobType.FrequencySweepDefinition || bh.Type == BlobType.TableData)
                        {
                            // The match ignores case and adds ".csv" to the name, but the name
                            // returned has no extension.
                            if (string.Compare(bh.Name, baseName + ".csv", true) == 0)
                            {
                                baseName = name + (++i);
                                tryOneMore = true;
                            }
                        }
                    }
                } while (tryOneMore);
                // The result always ends in a number: NewSweepTable plus "1" when nothing clashes,
                // or the first free number after a clash.
                name = baseName;
            }


            SteppedFrequencySweepDefinition signal = new SteppedFrequencySweepDefinition(name, def, OmManager.Instance.ActiveSignalPath.SignalPathSetup.UnitReferences);
            // Only Custom items get a default save function here, and other kinds receive one only
            // in EditNewDefinition.
            if (comboItem.signal == FrequencySweepSignalType.Custom)
            {
                // EditNewDefinition replaces this save function with one that passes
                // selectIntoGenerator.
                signal.SetSaveFunction(() => signal.SaveNewDefinition(_selector, false));
            }
            return signal;
        }

        /// <summary>
        /// Restores the stored window placement before the form is first shown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Window preferences are keyed by the form Name, so renaming the form loses any stored
            // placement.
            WindowUtilities.RestoreWindowPreferences(this, this.Name);
        }

        /// <summary>
        /// Saves the placement as a local preference on every close, whether the dialog ends with
        /// OK or Cancel.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WindowUtilities.SaveWindowPreferences(this, this.Name, PreferencesType.Local);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Shows help for the form's context id, which InitializeComponent sets to
        /// CreateFlexSweepDialog.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this, null);
        }

        /// <summary>
        /// The check reads the fields even when a built-in or stored source is selected, where
        /// those fields are not used. For example, start and stop of 1000 and 1000 are rejected,
        /// while the defaults of 20 and 20000 pass.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Equal start and stop are rejected. Setting DialogResult to None overrides the
            // button's OK result, so the dialog stays open. Start above stop is allowed.
            if (_startFreq == _stopFreq)
            {
                ErrorService.ReportError(ApiExtensions.MakeException(APError.StartStopInvalid));
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Opens the editor on a uniquely named copy of the selected definition. Errors are
        /// reported here instead of thrown, and DialogResult is cleared.
        /// </summary>
        public void EditNewDefinition(bool selectIntoGenerator)
        {
            // The editor's own DialogResult is not read here, so this dialog's result changes only
            // when an exception is caught.
            try
            {
                // get a definition to open the edit window
                ComboItem c = (ComboItem) comboBoxDefinition.SelectedItem;
                SteppedFrequencySweepDefinition signal = GetSignalDefinition(c, true);
                signal.SetSaveFunction(() => signal.SaveNewDefinition(_selector, selectIntoGenerator));
                using (EditSweepTableDialog dialog = new EditSweepTableDialog(signal, true, true))
                {
                    dialog.ShowDialog();
                }
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex);
                this.DialogResult = DialogResult.None;
            }
            catch (Exception ex)
            {
                ErrorService.ReportError(ApiExtensions.MakeException(APError.Exception, ex));
                this.DialogResult = DialogResult.None;
            }

        }

        /// <summary>
        /// Only the designer container is disposed here, and the base Form disposal releases the
        /// child controls it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a seven-row, two-column table with label and control rows for source, start,
        /// stop, sweep type and points, followed by a divider and a panel holding OK, Cancel and
        /// Help. OK and Cancel carry DialogResult values, so either one ends a modal session unless
        /// a handler resets the result to None.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.comboBoxSweepType = new System.Windows.Forms.ComboBox();
            this.labelSweepType = new System.Windows.Forms.Label();
            this.labelPoints = new System.Windows.Forms.Label();
            this.labelStart = new System.Windows.Forms.Label();
            this.labelStop = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.comboBoxDefinition = new System.Windows.Forms.ComboBox();
            this.settingNumericUpDownPoints = new DalleVex.Components.SettingNumericUpDown();
            this.settingComboBoxStop = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxStart = new DalleVex.Components.SettingComboBox();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownPoints)).BeginInit();
            this.apTableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxSweepType
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxSweepType, HelpContextId.None);
            this.comboBoxSweepType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSweepType.FormattingEnabled = true;
            this.comboBoxSweepType.Location = new System.Drawing.Point(104, 84);
            this.comboBoxSweepType.Name = "comboBoxSweepType";
            this.comboBoxSweepType.Size = new System.Drawing.Size(140, 23);
            this.comboBoxSweepType.TabIndex = 7;
            // 
            // labelSweepType
            // 
            this.labelSweepType.AutoSize = true;
            this.helpContextProvider1.SetContextId(this.labelSweepType, HelpContextId.None);
            this.labelSweepType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSweepType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSweepType.Location = new System.Drawing.Point(3, 81);
            this.labelSweepType.Name = "labelSweepType";
            this.labelSweepType.Size = new System.Drawing.Size(95, 27);
            this.labelSweepType.TabIndex = 6;
            this.labelSweepType.Text = "Sweep:";
            this.labelSweepType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelPoints
            // 
            this.labelPoints.AutoSize = true;
            this.helpContextProvider1.SetContextId(this.labelPoints, HelpContextId.None);
            this.labelPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPoints.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelPoints.Location = new System.Drawing.Point(3, 108);
            this.labelPoints.Name = "labelPoints";
            this.labelPoints.Size = new System.Drawing.Size(95, 29);
            this.labelPoints.TabIndex = 8;
            this.labelPoints.Text = "Points:";
            this.labelPoints.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelStart
            // 
            this.labelStart.AutoSize = true;
            this.helpContextProvider1.SetContextId(this.labelStart, HelpContextId.None);
            this.labelStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStart.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelStart.Location = new System.Drawing.Point(3, 27);
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new System.Drawing.Size(95, 27);
            this.labelStart.TabIndex = 2;
            this.labelStart.Text = "Start Frequency:";
            this.labelStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelStop
            // 
            this.labelStop.AutoSize = true;
            this.helpContextProvider1.SetContextId(this.labelStop, HelpContextId.None);
            this.labelStop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelStop.Location = new System.Drawing.Point(3, 54);
            this.labelStop.Name = "labelStop";
            this.labelStop.Size = new System.Drawing.Size(95, 27);
            this.labelStop.TabIndex = 4;
            this.labelStop.Text = "Stop Frequency:";
            this.labelStop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.helpContextProvider1.SetContextId(this.label1, HelpContextId.None);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "Start Table From:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonHelp
            // 
            this.helpContextProvider1.SetContextId(this.buttonHelp, HelpContextId.None);
            this.buttonHelp.Location = new System.Drawing.Point(192, 3);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(87, 27);
            this.buttonHelp.TabIndex = 12;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonOK
            // 
            this.helpContextProvider1.SetContextId(this.buttonOK, HelpContextId.None);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(3, 3);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(87, 27);
            this.buttonOK.TabIndex = 10;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.helpContextProvider1.SetContextId(this.buttonCancel, HelpContextId.None);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(98, 3);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(87, 27);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // comboBoxDefinition
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxDefinition, HelpContextId.None);
            this.comboBoxDefinition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDefinition.FormattingEnabled = true;
            this.comboBoxDefinition.Location = new System.Drawing.Point(104, 3);
            this.comboBoxDefinition.Name = "comboBoxDefinition";
            this.comboBoxDefinition.Size = new System.Drawing.Size(203, 23);
            this.comboBoxDefinition.TabIndex = 1;
            this.comboBoxDefinition.SelectedIndexChanged += new System.EventHandler(this.comboBoxDefinition_SelectedIndexChanged);
            // 
            // settingNumericUpDownPoints
            // 
            this.helpContextProvider1.SetContextId(this.settingNumericUpDownPoints, HelpContextId.None);
            this.settingNumericUpDownPoints.HideTextWhenDisabled = false;
            this.settingNumericUpDownPoints.Location = new System.Drawing.Point(104, 111);
            this.settingNumericUpDownPoints.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.settingNumericUpDownPoints.Name = "settingNumericUpDownPoints";
            this.settingNumericUpDownPoints.Size = new System.Drawing.Size(65, 23);
            this.settingNumericUpDownPoints.TabIndex = 9;
            // 
            // settingComboBoxStop
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxStop, HelpContextId.None);
            this.settingComboBoxStop.FormattingEnabled = true;
            this.settingComboBoxStop.HideTextWhenDisabled = false;
            this.settingComboBoxStop.Location = new System.Drawing.Point(104, 57);
            this.settingComboBoxStop.Name = "settingComboBoxStop";
            this.settingComboBoxStop.ShowUpownButtons = false;
            this.settingComboBoxStop.Size = new System.Drawing.Size(140, 23);
            this.settingComboBoxStop.TabIndex = 5;
            // 
            // settingComboBoxStart
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxStart, HelpContextId.None);
            this.settingComboBoxStart.FormattingEnabled = true;
            this.settingComboBoxStart.HideTextWhenDisabled = false;
            this.settingComboBoxStart.Location = new System.Drawing.Point(104, 30);
            this.settingComboBoxStart.Name = "settingComboBoxStart";
            this.settingComboBoxStart.ShowUpownButtons = false;
            this.settingComboBoxStart.Size = new System.Drawing.Size(140, 23);
            this.settingComboBoxStart.TabIndex = 3;
            // 
            // helpContextProvider1
            // 
            this.helpContextProvider1.CustomHelpFile = null;
            // 
            // apTableLayoutPanel1
            // 
            this.apTableLayoutPanel1.AutoSize = true;
            this.apTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.apTableLayoutPanel1.ColumnCount = 2;
            this.apTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.apTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, HelpContextId.None);
            this.apTableLayoutPanel1.Controls.Add(this.panel1, 0, 6);
            this.apTableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.apTableLayoutPanel1.Controls.Add(this.comboBoxDefinition, 1, 0);
            this.apTableLayoutPanel1.Controls.Add(this.labelStart, 0, 1);
            this.apTableLayoutPanel1.Controls.Add(this.labelStop, 0, 2);
            this.apTableLayoutPanel1.Controls.Add(this.settingNumericUpDownPoints, 1, 4);
            this.apTableLayoutPanel1.Controls.Add(this.comboBoxSweepType, 1, 3);
            this.apTableLayoutPanel1.Controls.Add(this.labelSweepType, 0, 3);
            this.apTableLayoutPanel1.Controls.Add(this.settingComboBoxStop, 1, 2);
            this.apTableLayoutPanel1.Controls.Add(this.settingComboBoxStart, 1, 1);
            this.apTableLayoutPanel1.Controls.Add(this.labelPoints, 0, 4);
            this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 5);
            this.apTableLayoutPanel1.Location = new System.Drawing.Point(14, 14);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            this.apTableLayoutPanel1.RowCount = 7;
            this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.apTableLayoutPanel1.Size = new System.Drawing.Size(310, 184);
            this.apTableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.apTableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.helpContextProvider1.SetContextId(this.panel1, HelpContextId.None);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(25, 148);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(282, 33);
            this.panel1.TabIndex = 14;
            // 
            // horizontalDivider1
            // 
            this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, HelpContextId.None);
            this.horizontalDivider1.Dock = System.Windows.Forms.DockStyle.Top;
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Location = new System.Drawing.Point(3, 140);
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.Size = new System.Drawing.Size(304, 2);
            this.horizontalDivider1.TabIndex = 10;
            this.horizontalDivider1.TabStop = false;
            // 
            // CreateFlexSweepDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(351, 241);
            this.helpContextProvider1.SetContextId(this, HelpContextId.CreateFlexSweepDialog);
            this.Controls.Add(this.apTableLayoutPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateFlexSweepDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create New Sweep Table";
            ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownPoints)).EndInit();
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
