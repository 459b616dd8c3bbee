/*
 * Lets the user edit an import-limits sequence step, changing the step in place while the dialog
 * is open. The constructor first snapshots the step's values into _cachedValues, then binds
 * setting wrappers to the text box, check box and file selector and fills the result combo box.
 * Step value-change events, limit-curve changes and combo selection all call EnableControls, which
 * decides whether the limit-curve control and OK are enabled. A user Cancel with pending changes
 * asks for confirmation and commits the snapshot back to undo the edits.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.AppServices;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs.SequenceSteps
{
    internal partial class ImportLimitsStepDialog : Form
    {
        /// <summary>
        /// CacheValues runs before any control is bound, so the snapshot holds the step as it was
        /// when the dialog opened.
        /// </summary>
        public ImportLimitsStepDialog(ImportLimitsDataStepKind step, ResultCollection resultCollection, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
        {
            InitializeComponent();
            _step = step;
            _step.CacheValues(_cachedValues);
            _step.ResultGuid.ValueChanged += ResultGuidOnValueChanged;
            _step.FileName.ValueChanged += FileNameOnValueChanged;
            _stepNameSetting = new StringSetting(step.Name);
            textBoxStepName.Setting = _stepNameSetting;
            String resultGuid = step.ResultGuid.Value;
            int selectedIndex = -1;
            // With no stored result, a "select result" placeholder with a null Result goes in at
            // index 0 and is selected, so OK stays disabled until a real result is picked.
            if (String.IsNullOrEmpty(resultGuid))
            {
                comboBoxResults.Items.Add(new ImportExportResult(Resources.SelectResult));
                selectedIndex = 0;
            }

            DataSet lastDataSet = resultCollection.LastMeasureDataSet;
            foreach (ResultKindBase resultKindBase in step.ImportExportResults)
            {
                var result = new ImportExportResult(resultCollection.FindResult(resultKindBase), lastDataSet);
                int index = comboBoxResults.Items.Add(result);
                // Matching compares the result's Guid text with the stored string, so a stored
                // "abc" only matches a result whose ResultGuid.ToString() gives exactly "abc".
                if (result.ResultGuid.ToString() == resultGuid)
                {
                    selectedIndex = index;
                }
            }

            // This is reached only when a result was stored but none of the listed results matched
            // it; an invalid-result placeholder is put in front and selected.
            if (selectedIndex == -1)
            {
                comboBoxResults.Items.Insert(0, new ImportExportResult(Resources.InvalidResult));
                selectedIndex = 0;
            }

            // A placeholder has a null Result, so the selection handler neither writes the step's
            // ResultGuid nor removes items here.
            comboBoxResults.SelectedIndex = selectedIndex;
            AppUtils.SetComboBoxAutoSize(comboBoxResults);

            _fileNameSetting = new StringSetting(step.FileName);

            filePathSelectorTextBox1.Connect(String.Empty, _fileNameSetting, Resources.ChooseFileTitle, 
                FilePathSelectorTextBox.FileDialogType.OpenFile, false, 
                new FilePathSelectorTextBox.SelectBlobInfo
                {
                    Label = Resources.UseLimitCurve, 
                    BlobTypes = new[]{BlobType.LimitCurveGeneral, BlobType.HistoricalLimitCurve}, 
                    IsActive = CanSelectLimitCurve
                });

            _trackFirstSetting = new BoolSetting(step.TrackFirst);
            settingCheckBoxTrackFirst.Setting = _trackFirstSetting;

            applyLimitCurves.Connect(_step, unitRefs);

            EnableControls();
        }

        /// <summary>
        /// Used as the IsActive callback for choosing a stored limit curve: true only when the
        /// selected result is a DataResultConfigKind whose data axis display unit is dB or has Volt
        /// as its base unit.
        /// </summary>
        private bool CanSelectLimitCurve()
        {
            var result = comboBoxResults.SelectedItem as ImportExportResult;
            if (result != null && result.Result != null)
            {
                DataResultConfigKind dataResultConfig = result.Result as DataResultConfigKind;
                if (dataResultConfig != null)
                {
                    DalleVex.Core.Unit displayUnit = dataResultConfig.Graph.DataAxis.DisplayUnit.Value;
                    return UnitServices.IsDb(displayUnit) || UnitServices.GetBaseUnit(displayUnit) == Unit.Volt;
                }
            }
            return false;
        }

        private void FileNameOnValueChanged(object sender, EventArgs eventArgs)
        {
            EnableControls();
        }

        private void ResultGuidOnValueChanged(object sender, EventArgs eventArgs)
        {
            EnableControls();
        }

        private void ApplyLimit_ValueChanged(object sender, EventArgs e)
        {
            EnableControls();
        }


        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            WindowUtilities.RestoreWindowPreferences(this, this.Name);
        }


        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WindowUtilities.SaveWindowPreferences(this, this.Name, PreferencesType.UserOnly);
            base.OnFormClosed(e);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Only None and UserClosing reasons with a Cancel result are checked. Answering No keeps
        /// the dialog open; Yes commits _cachedValues to put back every changed value. An
        /// APException is reported and also keeps the dialog open.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if ((e.CloseReason == CloseReason.None) || (e.CloseReason == CloseReason.UserClosing))
            {
                if (DialogResult == DialogResult.Cancel)
                {
                    try
                    {
                        //restore everything that changed
                        if (_step.AnyChanges(_cachedValues))
                        {
                            if (MessageBox.Show(Resources.ConfirmCancelChanges, Resources.CancelChangesTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                e.Cancel = true;
                            }
                            else
                            {
                                OmManager.Instance.CommitMultipleChanges(_cachedValues);
                            }
                        }
                    }
                    catch (APException ex)
                    {
                        ErrorService.ReportError(ex);
                        e.Cancel = true;
                    }
                }
            }

            // The check comes after the base call because handlers of the FormClosing event may
            // also set Cancel.
            base.OnFormClosing(e);
            // Runs only when the close goes ahead.
            if (!e.Cancel)
            {
                applyLimitCurves.Disconnect();
            }
        }

        /// <summary>
        /// The step's ResultGuid is written only when it differs, so reselecting the same result
        /// raises no ValueChanged.
        /// </summary>
        private void comboBoxResults_SelectedIndexChanged(object sender, EventArgs e)
        {
            var result = comboBoxResults.SelectedItem as ImportExportResult;
            if (result != null && result.Result != null)
            {
                string guid = result.ResultGuid.ToString();
                if (guid != this._step.ResultGuid.Value)
                {
                    _step.ResultGuid.Value = guid;
                }

                //since we've got a result, remove any messages from the list of results.
                for (int i = comboBoxResults.Items.Count - 1; i >= 0; i--)
                {
                    var message = comboBoxResults.Items[i] as ImportExportResult;
                    if (message != null && message.Result == null)
                    {
                        comboBoxResults.Items.RemoveAt(i);
                    }
                }
            }

            EnableControls();
        }

        /// <summary>
        /// Both the limit-curve control and OK need a non-empty file name on the step and a
        /// selected item with a real Result. For example, with a file set but the placeholder
        /// selected, both stay disabled. OK also needs applyLimitCurves.IsOk.
        /// </summary>
        private void EnableControls()
        {
            bool canSelect = false;
            var result = this.comboBoxResults.SelectedItem as ImportExportResult;
            if (!String.IsNullOrEmpty(this._step.FileName.Value) && result != null && result.Result != null)
            {
                canSelect = true;
            }

      
            applyLimitCurves.Enabled = canSelect;
            this.buttonOK.Enabled = (canSelect && this.applyLimitCurves.IsOk);
        }

        /// <summary>
        /// Dispose unsubscribes from this step's events before setting it to null.
        /// </summary>
        private ImportLimitsDataStepKind _step;
        private StringSetting _fileNameSetting;
        private StringSetting _stepNameSetting;
        private BoolSetting _trackFirstSetting;
        /// <summary>
        /// Holds the values from before editing; AnyChanges compares the step against them, and
        /// committing them on Cancel restores the step.
        /// </summary>
        private readonly List<StatebaseChange> _cachedValues = new List<StatebaseChange>();

    }
}
