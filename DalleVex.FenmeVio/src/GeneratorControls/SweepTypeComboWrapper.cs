/*
 * Binds a combo box to a sweep-type setting and guards switches into and out of table stepping.
 * Before the value changes, leaving Table while sweep points exist asks the user to confirm, and
 * the change is cancelled unless they answer Yes. After the value becomes Table, the sweep-table
 * editor is queued to open. Dispose detaches the combo box and both handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Components;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.GeneratorControls
{
    internal class SweepTypeComboWrapper : IDisposable
    {
        #region Private variables

        private readonly SettingComboBox _comboBoxSweepType;
        /// <summary>
        /// This field is not readonly because Dispose clears it, so a second Dispose skips the
        /// unhooking.
        /// </summary>
        private EnumSetting<SweepStepType> _sweepTypeSetting;
        private readonly IIntSetting _pointsSetting;
        private readonly ISweepPoints _sweepParams;

        #endregion

        #region Life cycle

        public SweepTypeComboWrapper(SettingComboBox comboBox, EnumSetting<SweepStepType> sweepType, IIntSetting points, ISweepPoints sweepPoints)
        {
            _comboBoxSweepType = comboBox;
            _comboBoxSweepType.Setting = sweepType;
            EventBindings.Set(comboBox, sweepType, EventBindings.Type.Enabled);

            _sweepTypeSetting = sweepType;
            _sweepTypeSetting.ValueChanged += sweepTypeSetting_ValueChanged;
            _sweepTypeSetting.BeforeValueChanged += SweepTypeSettingOnBeforeValueChanged;

            _pointsSetting = points;
            _sweepParams = sweepPoints;
        }

        private void sweepTypeSetting_ValueChanged(object sender, EventArgs e)
        {
            // Opening the editor is deferred through InvokeServices.BeginInvoke rather than done
            // here, and it is skipped while InvokeServices reports that it is already invoking.
            if ((_sweepTypeSetting.Value == SweepStepType.Table) && !InvokeServices.IsInvoking)
            {
                InvokeServices.BeginInvoke(ShowEditPointsDialog);
            }
        }

        private void SweepTypeSettingOnBeforeValueChanged(object sender, CancelEventArgs e)
        {
            // Value still holds the old type here, so this tests the type being left. For example,
            // Table with 5 points prompts the user, and No keeps Table; with 0 points no prompt
            // appears.
            if ((_sweepTypeSetting.Value == SweepStepType.Table) && (_pointsSetting.Value > 0) && (MessageBox.Show(_comboBoxSweepType, Resources.ReplaceSweepPoints, Resources.WarningTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes))
            {
                e.Cancel = true;
            }
        }

        private void ShowEditPointsDialog()
        {
            // The dialog is shown modally with the combo box as its owner.
            using (var form = new EditSweepTableDialog(this._sweepParams, true, null))
            {
                form.ShowDialog(_comboBoxSweepType);
            }
        }

        public void Dispose()
        {
            _comboBoxSweepType.Setting = null;
            EventBindings.Clear(_comboBoxSweepType);
            if (_sweepTypeSetting != null)
            {
                _sweepTypeSetting.ValueChanged -= sweepTypeSetting_ValueChanged;
                _sweepTypeSetting.BeforeValueChanged -= SweepTypeSettingOnBeforeValueChanged;
                _sweepTypeSetting = null;
            }
        }

        #endregion
    }
}
