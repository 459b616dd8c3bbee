/*
 * Keeps the generic setting controls of an FFT monitor result and appends a reset-averages button
 * after them; clicking it calls ResetAverages on the result.
 */
using System;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModel.Results;

namespace DalleVex.FenmeVio.UiModel
{
    internal class FftMonitorResultUiModel : ResultControlsUiModel
    {
        public FftMonitorResultUiModel(FftMonitorResult result) : base(result)
        {
        }

        FftMonitorResult Result => (FftMonitorResult) base.Result;

        public override void AddControls()
        {
            base.AddControls();

            ControlList.AddButton(Properties.Resources.ResetAverages, OnResetAverages, null, EventBindings.Type.Visible);
        }

        /// <summary>
        /// Internal rather than private, so other code in the assembly can trigger the same reset.
        /// </summary>
        internal void OnResetAverages(object sender, EventArgs e)
        {
            Result.ResetAverages();
        }
    }
}
