/*
 * Builds the settings panel for a harmonic level ratio result. The shared setting controls come
 * first, followed by a button that opens a modal dialog for choosing harmonics. The button's
 * visibility follows the result's selected-harmonics state.
 */
using System;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Results;

namespace DalleVex.FenmeVio.UiModel
{
    internal class HarmonicLevelRatioResultUiModel : ResultControlsUiModel
    {
        public HarmonicLevelRatioResultUiModel(HarmonicLevelRatioResult result) : base(result)
        {
        }

        /// <summary>
        /// The constructor accepts only a HarmonicLevelRatioResult, so this cast of the base result
        /// always succeeds.
        /// </summary>
        HarmonicLevelRatioResult Result => (HarmonicLevelRatioResult)base.Result;

        public override void AddControls()
        {
            base.AddControls();
            // The harmonics button is shown according to the selected harmonics state and placed
            // after the setting controls.
            ControlList.AddButton(Properties.Resources.SelectHarmonics, OnSelectHarmonics, Result.DistProdKind.SelectedHarmonics, EventBindings.Type.Visible);
        }

        private void OnSelectHarmonics(object sender, EventArgs e)
        {
            // The dialog is disposed once it closes, so each click builds a fresh dialog for the
            // current result.
            using (var dialog = new DerivedResultDiscreteDistortionMeterDialog(Result))
                dialog.ShowDialog();
        }

    }
}
