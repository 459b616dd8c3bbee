/*
 * Lets the user set start, stop, point count, step type and iso spacing for a
 * SpecifyDataPointsResult: the constructor binds each control to a setting object from the
 * result's sweep parameters, and no code here copies values back when OK is pressed. Dispose in
 * the designer half detaches these settings and bindings.
 */
using System;
using System.Windows.Forms;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Core;

namespace DalleVex.FenmeVio.Dialogs
{
    internal partial class SpecifyDataPointsInitDialog : Form
    {
        public SpecifyDataPointsInitDialog(SpecifyDataPointsResult result)
        {
            InitializeComponent();

            _result = result;

            BasicSweepParameters p = _result.SweepParams;

            settingComboBoxFrom.Setting = p.Start;
            settingComboBoxTo.Setting = p.Stop;

            settingNumericUpDownPoints.Minimum = 2;
            settingNumericUpDownPoints.Maximum = 65535;
            settingNumericUpDownPoints.Setting = (p.NumberOfPointsSetting);

            settingComboBoxStepType.Setting = p.SweepStepTypeSetting;

            settingComboBoxIsoSpacing.Setting = p.IsoSpacingSetting;

            // The label and combo box show or hide with the iso spacing setting; Dispose clears
            // both bindings.
            DalleVex.FenmeVio.Controls.EventBindings.Set(labelIsoSpacing, p.IsoSpacingSetting, DalleVex.FenmeVio.Controls.EventBindings.Type.Visible);
            DalleVex.FenmeVio.Controls.EventBindings.Set(settingComboBoxIsoSpacing, p.IsoSpacingSetting, DalleVex.FenmeVio.Controls.EventBindings.Type.Visible);
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The form's Name is the key shared with SaveWindowPreferences in OnFormClosed.
            DalleVex.FenmeVio.Controls.WindowUtilities.RestoreWindowPreferences(this, Name);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            DalleVex.FenmeVio.Controls.WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.Machine);
            base.OnFormClosed(e);
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            // Gets the same SweepParams object this dialog is bound to, and is shown over this
            // dialog's Owner rather than over this dialog.
            using (EditSweepTableDialog dialog = new EditSweepTableDialog(_result.SweepParams, true))
            {
                dialog.ShowDialog(Owner);
            }
        }

        private readonly SpecifyDataPointsResult _result;
    }
}
